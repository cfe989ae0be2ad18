/*
 * Drives one scene object's cutscene motion each frame, branching on the loaded level name. It
 * slides the marquee and the character objects by velocity per frame, and in the final episode it
 * jitters its own position. Once a character reaches its mark, it calls Text1.Reset with that
 * character's line. Progress is gated by public static flags such as animateMarhuenda, nextText
 * and animateCripta, which Update reads but never sets true. The latches notReset and notReset2
 * keep each line to a single call. Start must run first, to record the rest position and clear
 * those statics, because static values survive scene loads.
 */
using UnityEngine;
using System;

[Serializable]
public class AnimateScene : MonoBehaviour
{
	public  GameObject pablo;
	public  GameObject marhuenda;
	public  GameObject rajoy;
	public  GameObject riveraMic;
	public  GameObject fantasma;
	public  GameObject derroc;
	public  GameObject bipartida;
	public  GameObject marquee;
	[NonSerialized]
	public static float posY;
	[NonSerialized]
	public static bool notReset = true;
	[NonSerialized]
	public static bool reactivate = true;
	[NonSerialized]
	public static bool notReset2 = true;
	/// <summary>
	/// World units moved per frame by each sliding step; it is not scaled by Time.deltaTime, so
	/// on-screen speed follows the frame rate.
	/// </summary>
	public  float velocity;
	public  Texture tex;

	public  GUISkin skin;
	[NonSerialized]
	public static bool LanzarKameArajoy;
	[NonSerialized]
	public static bool LanzarPatadaRivera;
	[NonSerialized]
	public static bool animateMarhuenda;
	[NonSerialized]
	public static bool animateRajoy;
	[NonSerialized]
	public static bool animateRivera;
	[NonSerialized]
	public static bool animateJuanka;
	[NonSerialized]
	public static bool animateCripta;
	[NonSerialized]
	public static bool animateFranco;
	[NonSerialized]
	public static bool animateFrank2;
	[NonSerialized]
	public static bool animateBotsMarquee;
	[NonSerialized]
	public static bool nextText;
	[NonSerialized]
	public static bool francoHabla = true;

	[NonSerialized]
	public static float timerBipartida;
	[NonSerialized]
	public static float posx;
	[NonSerialized]
	public static float posy;

	[NonSerialized]
	public static Animator animatorCripta;
	[NonSerialized]
	public static SpriteRenderer spriteCripta;
	public  float timer;

	 public virtual void Start()
	{
		// Recorded before anything moves, so the shake centres on the position set in the scene.
		posx = gameObject.transform.position.x;
		posy = gameObject.transform.position.y;
		// Static flags keep their values across scene loads, so they are cleared here for each
		// run; animateFrank2, animateJuanka, francoHabla and reactivate are not touched.
		LanzarKameArajoy = false;
		animateMarhuenda = false;
		animateRajoy = false;
		animateRivera = false;
		animateCripta = false;
		animateBotsMarquee = false;
		nextText = false;
		timerBipartida = 0;
		notReset = true;
		notReset2 = true;
		if (Application.loadedLevelName == "Episode5-Cripta") {
			// Found by tag, so the crypt scene needs an object tagged fantasma that carries
			// Animator and SpriteRenderer components.
			fantasma = GameObject.FindGameObjectWithTag("fantasma");
			// Assign the Animator to a variable:
			animatorCripta = (Animator)fantasma.GetComponent("Animator");
			spriteCripta = (SpriteRenderer)fantasma.GetComponent("SpriteRenderer");
		}
	}

	 public virtual void Update()
	{
		// Final episode: until bipartida has sunk to y -1.5, this object jitters around posx, posy
		// every frame; once it arrives, SoundManager.pause is set instead.
		if (Application.loadedLevelName == "Episode6-Fin") {
			if (bipartida.transform.position.y <= -1.5f) {
				if (Application.loadedLevelName == "Episode6-Fin") {
					SoundManager.pause = true;
				}
			}else{
				//CAMERA SHAKE
				gameObject.transform.position = new Vector3(gameObject.transform.position.x,posy + UnityEngine.Random.value * 0.2f - 0.1f, gameObject.transform.position.z);
				gameObject.transform.position = new Vector3(posx + UnityEngine.Random.value * 0.2f - 0.1f,gameObject.transform.position.y, gameObject.transform.position.z);
			}
		}
		// Raises the marquee by velocity per frame until it passes y -2.5, except while the crypt
		// ghost sequence runs.
		if ((marquee.transform.position.y <= -2.5f) && (animateCripta != true))
		{
			marquee.transform.position = new Vector3(marquee.transform.position.x, marquee.transform.position.y + velocity, marquee.transform.position.z);
		}
		if ((Application.loadedLevelName == "Episode5-Cripta") && (animateCripta == true))
		{
			// Crypt sequence: lowers the marquee to y -8 and blanks the text while the ghost
			// sprite has not yet reached ghost_11.
			if ((marquee.transform.position.y >= -8) && (spriteCripta.sprite.name != "ghost_11"))
			{
				marquee.transform.position = new Vector3(marquee.transform.position.x, marquee.transform.position.y - velocity, marquee.transform.position.z);
				Text1.Reset(" ");
			}
		}
		if ((Application.loadedLevelName == "Episode5-Cripta") && (animateCripta == true))
		{
			// Once the marquee is down, the espiritu parameter starts the ghost animation; it is
			// set again each frame until the sprite becomes ghost_11.
			if ((marquee.transform.position.y <= -8) && (spriteCripta.sprite.name != "ghost_11"))
			{
				Debug.Log(animatorCripta.GetBool("espiritu"));
				animatorCripta.SetBool("espiritu", true);
			}
		}
		if (Application.loadedLevelName == "Episode5-Cripta")
		{
			// When the ghost shows ghost_11, the marquee rises back to -2.5, and the check below
			// then shows the ghost's line once.
			if ((marquee.transform.position.y <= -2.5f) && (spriteCripta.sprite.name == "ghost_11"))
			{
				marquee.transform.position = new Vector3(marquee.transform.position.x, marquee.transform.position.y + velocity, marquee.transform.position.z);
			}
		}
		if ((Application.loadedLevelName == "Episode5-Cripta") && (spriteCripta.sprite.name == "ghost_11"))
		{
			if ((marquee.transform.position.y >= -2.5f) && (francoHabla == true))
			{
				Text1.Reset("FRANKONSTEIN: Arrrgghh... ¡El caudillo ha vuelto de entre las tinieeeblaaasss! ");
				francoHabla = false;
			}
		}
		// pablo slides in from the right until x drops below 6.5, in every level.
		if (pablo.transform.position.x >= 6.5f)
		{
			pablo.transform.position = new Vector3(pablo.transform.position.x - velocity, pablo.transform.position.y, pablo.transform.position.z);
		}
		else if (reactivate == true)
		{
			reactivate = false;
		}

		// Entry sequences run while any character flag is set, with one branch per level name.
		if (((animateMarhuenda || animateRajoy) || animateRivera) || animateFrank2)
		{
			if (Application.loadedLevelName == "Episode6-Fin")
			{
				// Drops the marquee 0.25 per frame down to y -16 and keeps Text1.activate false,
				// which lets the walk below run.
				if (marquee.transform.position.y >= -16)
				{
					Debug.Log("eurirurur");
					marquee.transform.position = new Vector3(marquee.transform.position.x, marquee.transform.position.y - 0.25f, marquee.transform.position.z);
					Text1.activate = false;
				}
				if (Text1.activate == false)
				{
					// marhuenda and pablo walk right together until marhuenda reaches x 0.
					if (marhuenda.transform.position.x < 0)
					{
						marhuenda.transform.position = new Vector3(marhuenda.transform.position.x + velocity, marhuenda.transform.position.y, marhuenda.transform.position.z);
						pablo.transform.position = new Vector3(pablo.transform.position.x + velocity, pablo.transform.position.y, pablo.transform.position.z);
					}
					else
					{
						// A zero value means the wait has not started yet. Start clears it for each
						// run of this scene.
						if (timerBipartida == 0)
						{
							timerBipartida = Time.time;
						}
						// bipartida falls only once more than 2 seconds have passed since the wait
						// began; with timerBipartida at 10.0, it starts moving after Time.time
						// passes 12.0.
						if ((bipartida.transform.position.y > -1.5f) & (Time.time - timerBipartida > 2))
						{
							bipartida.transform.position = new Vector3(bipartida.transform.position.x, bipartida.transform.position.y - velocity, bipartida.transform.position.z);
						}
						if (bipartida.transform.position.y <= -1.5f)
						{
							// After bipartida lands, any touch loads the credits; marhuenda is
							// moved to x 100, out of view.
							if (UnityEngine.Input.touchCount > 0)
							{
								Application.LoadLevel("Credits");
							}
							marhuenda.transform.position = new Vector3(100, marhuenda.transform.position.y, marhuenda.transform.position.z);
						}
					}
					// The first check below is true for almost every position and the second for
					// any x up to 20. Together they keep snapping Pablo to x 25 and turn derroc on.
					if (pablo.transform.position.x > -10)
					{
						pablo.transform.position = new Vector3(pablo.transform.position.x + velocity, pablo.transform.position.y, pablo.transform.position.z);
					}
					if (pablo.transform.position.x <= 20)
					{
						derroc.SetActive(true);
						pablo.transform.position = new Vector3(25, pablo.transform.position.y, pablo.transform.position.z);
					}
				}
			}
			if (Application.loadedLevelName == "Episode2-CsMeeting")
			{
				// riveraMic slides left to x -10 first; only then does marhuenda walk in to -6.5,
				// after which the line is shown once.
				if (riveraMic.transform.position.x >= -10)
				{
					riveraMic.transform.position = new Vector3(riveraMic.transform.position.x - velocity, riveraMic.transform.position.y, riveraMic.transform.position.z);
				}
				if ((marhuenda.transform.position.x <= -6.5f) && (riveraMic.transform.position.x <= -10))
				{
					marhuenda.transform.position = new Vector3(marhuenda.transform.position.x + velocity, marhuenda.transform.position.y, marhuenda.transform.position.z);
				}
				else if (notReset == true)
				{
					notReset = false;
					Text1.Reset("PABLO: ¿¿¿Pero que??? ¡Un skinhead con pelo! Y difamando sobre Podemos. Hasta aqui hemos llegado.q");
				}
			}
			// marhuenda walks in to x -6.5, then notReset is latched and timer is recorded.
			if (Application.loadedLevelName == "Episode1-LaSexta" || Application.loadedLevelName == "Episode1-LaSextaBis") {
				if (marhuenda.transform.position.x <= -6.5f) {
					marhuenda.transform.position = new Vector3 (marhuenda.transform.position.x + velocity, marhuenda.transform.position.y, marhuenda.transform.position.z);
				} else if (notReset == true) {	
					notReset = false;
					if (Application.loadedLevelName == "Episode1-LaSexta") {
						Text1.Reset ("MARHUENDERS: Lo que es inaceptable es este circo que habéis montado aquí. Oye mira, si no, haces un debate en el que venga todo gente de izquierdas y que el público aplauda, ¿eh? Es un problema de educación.    ");
					}

					timer = Time.time;
				}
			}
			if (Application.loadedLevelName == "Episode2-CsMeetingBis") {
				if (marhuenda.transform.position.x <= -6.5f) {
					marhuenda.transform.position = new Vector3 (marhuenda.transform.position.x + velocity, marhuenda.transform.position.y, marhuenda.transform.position.z);
				} else if (notReset == true) {	
					notReset = false;
					if (Application.loadedLevelName == "Episode1-LaSexta") {
						Text1.Reset ("MARHUENDERS: Lo que es inaceptable es este circo que habéis montado aquí. Oye mira, si no, haces un debate en el que venga todo gente de izquierdas y que el público aplauda, ¿eh? Es un problema de educación.    ");
					}

					timer = Time.time;
				}
			}
			if ((Application.loadedLevelName == "Episode3-Moncloa") || (Application.loadedLevelName == "Episode3-MoncloaBis"))
			{
				// rajoy walks in to x -6.5; the level name picks which line is shown.
				if (rajoy.transform.position.x <= -6.5f)
				{
					rajoy.transform.position = new Vector3(rajoy.transform.position.x + velocity, rajoy.transform.position.y, rajoy.transform.position.z);
				}
				else if (notReset == true)
				{	
					notReset = false;
					if (Application.loadedLevelName == "Episode3-Moncloa") {
						Text1.Reset ("RAJOY: España esh una gran nación y los eshpañoles muy ehspañolesh y muchos eshpañolesh.       ");
					}
					timer = Time.time;
					if (Application.loadedLevelName == "Episode3-MoncloaBis") {
						Text1.Reset ("RAJAO: Arrgh! Vamosh a crear ... empleo. Vamosh a bajar losh impuesthtos... Uhh...    ");
						timer = Time.time;
					}
				}
			}
			if ((Application.loadedLevelName == "Episode4-Botswana") || (Application.loadedLevelName == "Episode4-BotswanaBis"))
			{
				if (rajoy.transform.position.x <= -6.5f)
				{
					rajoy.transform.position = new Vector3(rajoy.transform.position.x + velocity, rajoy.transform.position.y, rajoy.transform.position.z);
				}
				else if (notReset == true)
				{
					// On the Bis level, the audio3 clip is switched to the fifth entry of
					// SoundManager.myClips before the line is set.
					if (Application.loadedLevelName == "Episode4-BotswanaBis")
					{
						SoundManager.audio3.Stop();
						SoundManager.audio3.clip = (AudioClip)SoundManager.myClips[4];
						SoundManager.audio3.Play();
					}
					notReset = false;
					if (Application.loadedLevelName == "Episode4-Botswana") {
						Text1.Reset ("JUANKA: Pedo quien tedemoz aqui. No consentide ninguna ofensa contra la codona.       ");
						timer = Time.time;
					}
					if (Application.loadedLevelName == "Episode3-MoncloaBis") {
						Text1.Reset ("RAJOY: Arrgh! Vamosh a crear ... empleo. Vamosh a bajar losh impuesthtos... Uhh...    ");
						timer = Time.time;
					}
					if (Application.loadedLevelName == "Episode4-BotswanaBis") {
						Text1.Reset ("JUANKA: ¡No puede sed! Me he equivocado y no volvera a ocurrir...    ");
						timer = Time.time;
					}
				}
			}
		}
		// Once nextText is set, this block nudges marhuenda in if still offscreen and shows one
		// follow-up line per level, latched by notReset2.
		if (nextText == true)
		{
			if (marhuenda.transform.position.x <= -6.5f)
			{
				marhuenda.transform.position = new Vector3(marhuenda.transform.position.x + velocity, marhuenda.transform.position.y, marhuenda.transform.position.z);
			}
			Debug.Log("nexttext");
			if (notReset2 == true)
			{
				notReset2 = false;
				if (Application.loadedLevelName == "Episode1-LaSexta") {
					Text1.Reset ("MARHUENDA: Además, estamos hartos de tu chavismo, coletas. Voy a tener que emplear la fuerza bruta.x");
				}
				if (Application.loadedLevelName == "Episode5-Cripta") {
					Debug.Log ("aquiandamos");
					Text1.Reset ("FRANKONSTEIN: He resurgido de entre los muertos para salvar España.x");
				}
				Debug.Log("nexttext23");
				notReset2 = false;
				if (Application.loadedLevelName == "Episode3-MoncloaBis") {
					Text1.Reset ("RAJAO: Noooooooo.x");
					// This class only ever sets LanzarKameArajoy to true; Start clears it.
					LanzarKameArajoy = true;
				}
				if (Application.loadedLevelName == "Episode3-Moncloa") {
					Text1.Reset ("RAJAO: Una cosa es ser solidario, y otra es serlo a cambio de nada.x");
				}
				if (Application.loadedLevelName == "Episode4-Botswana") {
					Text1.Reset ("PABLO: Vas a pagar caro tu casta. ¡No te dejare escapar! .x");
				}
				if (Application.loadedLevelName == "Episode4-BotswanaBis") {
					Text1.Reset ("PABLO: Tu solo te has labrado tu propio destino, Juanka. Ahora, paga por ello.x");
					// Raised together with this line; Start does not clear animateJuanka.
					animateJuanka = true;
				}
			}
			// Lowers the marquee 0.5 per frame with no lower bound and blanks the text every frame
			// while the flag stays set.
			if (animateBotsMarquee)
			{
				Text1.Reset (" ");
				marquee.transform.position = new Vector3(marquee.transform.position.x, marquee.transform.position.y - 0.5f, marquee.transform.position.z);
			}
		}
	}
}
