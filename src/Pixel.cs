/*
 * Makes a pixelated transition: this camera and any listed cameras render into a rect of
 * Screen/pixelSize, each render is copied into tex, and OnGUI stretches tex over the whole screen
 * with the chosen filter mode. Every 0.05 seconds pixelSize changes by 2. A fade-out climbs from 4
 * to 60 and then loads level. A fade-in falls from 60 to 4, then restores full resolution and
 * removes this component.
 */
using UnityEngine;

[System.Serializable]
public class Pixel : MonoBehaviour
{
	public int pixelSize = 4;
	public bool fadeOut = true;
	public FilterMode filterMode = FilterMode.Point;
	public Camera[] otherCameras;

	private Material mat;
	private float timer;

	public Texture2D tex;
	public string level;

	public void Start()
	{
		// Cleared here and set again only when a fade-in finishes in one of the listed episode
		// scenes.
		Text1.activate = false;
		if(fadeOut)
		{
			pixelSize = 4;
		}
		else
		{
			pixelSize = 60;
		}
		timer = Time.time;
		GetComponent<Camera>().pixelRect = new Rect(0,0,Screen.width / pixelSize, Screen.height / pixelSize);
		for(int i = 0;i<otherCameras.Length;i++ )
		{
			otherCameras[i].pixelRect = new Rect(0,0,Screen.width / pixelSize, Screen.height / pixelSize);
		}

	}
	public void OnGUI(){
		if ((Time.time - timer) > 0.05f)
		{
			timer = Time.time;
			if(fadeOut)
			{
				// Holds only on the first tick, so in fight levels the music switches once, as the
				// fade-out starts.
				if(pixelSize == 4)
					if(level == "Fight" || level == "Fight2" ||level == "Fight3" ||level == "Fight4" ||level == "Fight5")
					{
						SoundManager.audio2.Stop();
						SoundManager.audio3.clip = (AudioClip)SoundManager.myClips[25];
						SoundManager.audio3.Play();
					}
				pixelSize +=2;
				// From 4 in steps of 2 this reaches 60 after 28 ticks, about 1.4 seconds.
				if(pixelSize == 60)
					Application.LoadLevel(level);
			}
			else
			{
				if(pixelSize > 4)
					pixelSize -= 2;
				else
					{
						// A size of 1 gives a full-screen rect; Destroy acts at frame end, so the
						// rect update below still runs once with this size.
						pixelSize = 1;
						GetComponent<Camera>().pixelRect = new Rect(0,0,Screen.width / pixelSize, Screen.height / pixelSize);
						if(Application.loadedLevelName == "Episode6-Fin" || Application.loadedLevelName == "Episode5-Cripta" || Application.loadedLevelName == "Episode1-LaSexta" ||Application.loadedLevelName == "Episode1-LaSextaBis"|| Application.loadedLevelName == "Episode3-Moncloa" || Application.loadedLevelName == "Episode3-MoncloaBis" || Application.loadedLevelName == "Episode2-CsMeeting" || Application.loadedLevelName == "Episode2-CsMeetingBis" || Application.loadedLevelName == "Episode4-BotswanaBis" || Application.loadedLevelName == "Episode4-Botswana" )
							Text1.activate = true;
						Destroy(this);
					}
			}
			GetComponent<Camera>().pixelRect = new Rect(0,0,Screen.width / pixelSize, Screen.height / pixelSize);
			for(int i = 0;i<otherCameras.Length;i++ )
				otherCameras[i].pixelRect = new Rect(0,0,Screen.width / pixelSize, Screen.height / pixelSize);
		}
		if (Event.current.type.Equals(EventType.Repaint))
			Graphics.DrawTexture(new Rect(0,0,Screen.width,Screen.height), tex);
	}

	public void OnPostRender () {
		if (!mat)
			mat = new Material(
					"Shader \"Hidden/SetAlpha\" {" +
					"SubShader {" +
					"\tPass {" +
					"\t\tZTest Always Cull Off ZWrite Off" +
					"\t\tColorMask A" +
					"\t\tColor (1,1,1,1)" +
					"\t}" +
					"}" +
					"}");

		GL.PushMatrix ();
		GL.LoadOrtho ();
		// The single pass writes only alpha, with depth testing off, so every pixel in the
		// viewport gets alpha 1 before the copy.
		for (var i = 0; i < mat.passCount; ++i) {
			mat.SetPass (i);
			GL.Begin (GL.QUADS);
			GL.Vertex3 (0, 0, 0.1f);
			GL.Vertex3 (1, 0, 0.1f);
			GL.Vertex3 (1, 1, 0.1f);
			GL.Vertex3 (0, 1, 0.1f);
			GL.End ();
		}
		GL.PopMatrix ();
		DestroyImmediate(tex);
		tex = new Texture2D(Mathf.FloorToInt(GetComponent<Camera>().pixelWidth), Mathf.FloorToInt(GetComponent<Camera>().pixelHeight));
		tex.filterMode = filterMode;
		// The copy reads the rect at the origin of the current target, which matches the camera's
		// reduced pixel rect.
		tex.ReadPixels (new Rect(0,0, GetComponent<Camera>().pixelWidth,  GetComponent<Camera>().pixelHeight), 0, 0);
		tex.Apply ();
	}
}
