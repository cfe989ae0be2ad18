/*
 * Shows a countdown in a UI Text and then loads MainMenu. The digit drops each whole second since
 * Start, and calling shared() loads MainMenu on the next frame. Start also restarts the shared
 * music source on clip 7.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The @ is required because continue is a C# keyword.
/// </summary>
public class @continue : MonoBehaviour {
	private Text textField;
	private float timer;
	public bool share;

	public void shared(){
		share=true;
	}
	// Use this for initialization
	void Start () {
		share = false;
				textField = (Text)GetComponent (typeof(Text));
		textField.text = "10";
		timer = Time.time;
		SoundManager.audio2.Stop();
		SoundManager.audio2.clip = SoundManager.myClips [7] as AudioClip;
		SoundManager.audio2.Play();
		}
	
	// Update is called once per frame
	void Update () {
		if (!share) {
			// During the first second the text already reads 9, so "10" appears only until the
			// first Update.
			if ((Time.time - timer) < 1) {
				textField.text = "9";
	
			} else if ((Time.time - timer) < 2) {
				textField.text = "8";
			} else if ((Time.time - timer) < 3) {
				textField.text = "7";
	
			} else if ((Time.time - timer) < 4) {
				textField.text = "6";
			} else if ((Time.time - timer) < 5) {
				textField.text = "5";
	
			} else if ((Time.time - timer) < 6) {
				textField.text = "4";
	
			} else if ((Time.time - timer) < 7) {
				textField.text = "3";
	
			} else if ((Time.time - timer) < 8) {
				textField.text = "2";
	
			} else if ((Time.time - timer) < 9) {
				textField.text = "1";
	
			} else if ((Time.time - timer) < 10) {
				textField.text = "0";
	
			} else {
	
				Application.LoadLevel ("MainMenu");
	
			}
				} else {
			Application.LoadLevel ("MainMenu");
		}
	}
}
