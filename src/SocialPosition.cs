using UnityEngine;

/// <summary>
/// Places the FB object at the left edge of the screen on start.
/// </summary>
public class SocialPosition : MonoBehaviour {

	public GameObject FB;
	public GameObject TW;
	public GameObject OT;


	// Use this for initialization
	void Start () {
		Vector3 position = FB.transform.position;
		// Screen width is in pixels, so this assumes world units match pixels; a width of 800
		// gives x = -400.
		position.x = - Screen.width/2;
		FB.transform.position = position;

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
