/*
 * Runs the winning variant of two scenes. Each frame it raises the marquee to y -2.5 and slides
 * pablo in from the right. When animateMarhuenda is set, it walks marhuenda in and shows one line
 * per level through Text1.Reset; when nextText is set, it shows a follow-up line. The static
 * latches notReset and notReset2 keep each line to a single call. Start clears them along with the
 * flags, since statics survive scene loads.
 */
using UnityEngine;
using System;

[Serializable]
public class AnimateSceneWin : MonoBehaviour
{
	public  GameObject pablo;
	public  GameObject marhuenda;
	public  GameObject marquee;
	[NonSerialized]
	public static float posY;
	[NonSerialized]
	public static bool notReset = true;
	[NonSerialized]
	public static bool reactivate = true;
	[NonSerialized]
	public static bool notReset2 = true;
	public  float velocity;
	public  Texture tex;

	public  GUISkin skin;

	[NonSerialized]
	public static bool LanzarPatadaRivera;
	[NonSerialized]
	public static bool animateMarhuenda;
	[NonSerialized]
	public static bool nextText;
	public  float timer;

	 public virtual void Start()
	{
		// Sets timeScale to 1 so Time.time and the scene run at normal speed.
		Time.timeScale = 1;
		notReset = true;
		notReset2 = true;
		nextText = false;
		LanzarPatadaRivera = false;
		animateMarhuenda = false;
	}

	 public virtual void Update()
	{
		if (marquee.transform.position.y <= -2.5f)
		{
			marquee.transform.position = new Vector3(marquee.transform.position.x, marquee.transform.position.y + velocity, marquee.transform.position.z);
		}
		if (pablo.transform.position.x >= 6.5f)
		{
			pablo.transform.position = new Vector3(pablo.transform.position.x - velocity, pablo.transform.position.y, pablo.transform.position.z);
		}
		else if (reactivate == true)
		{
			reactivate = false;
		}
		if (animateMarhuenda)
		{
			if (marhuenda.transform.position.x <= -6.5f)
			{
				marhuenda.transform.position = new Vector3(marhuenda.transform.position.x + velocity, marhuenda.transform.position.y, marhuenda.transform.position.z);
			}
			else if (notReset == true)
			{	
				notReset = false;
				if (Application.loadedLevelName == "Episode1-LaSextaBis") {
					Text1.Reset ("MARHUENDA: Tienes toda la razon, Pablo. Me ire de España tal y como prometi. Me has hecho ver la luz, creo que ya es hora de votar por el cambio.     ");
				}
				if (Application.loadedLevelName == "Episode2-CsMeetingBis") {
					Text1.Reset ("RIVERA: Paga la coca, Pablo.     ");
				}
				timer = Time.time;
			}
		}
		if (nextText)
		{
			if (notReset2 == true)
			{
				notReset2 = false;

				if (Application.loadedLevelName == "Episode1-LaSextaBis") {
					Text1.Reset ("PABLO: No hace falta que te vayas , Marhuenders. Tu diario nos seria de gran ayuda a la izquierda radical, ¿Que opinas? .x");
				}
				if (Application.loadedLevelName == "Episode2-CsMeetingBis") {
					// Only ever set true here; Start clears it.
					LanzarPatadaRivera = true;
					Text1.Reset ("RIVERA: Devuelmeve mi carnet de pepero.x");
				}
			}
			else if (Application.loadedLevelName == "Episode2-CsMeetingBis")
			{
				pablo.transform.position = new Vector3(pablo.transform.position.x - velocity,pablo.transform.position.y, pablo.transform.position.z);
			}
		}
	}
}
