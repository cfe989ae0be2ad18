using UnityEngine;

public class finpartida : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Leads to the credits scene, which must be in the build.
	/// </summary>
	public void OnTouch() {
		Application.LoadLevel("Credits");
	}
	
}
