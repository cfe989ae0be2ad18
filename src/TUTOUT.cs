using UnityEngine;

public class TUTOUT : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Returns to the main menu; the scene name must match a scene in the build.
	/// </summary>
	public void regresar() {
		
		Application.LoadLevel("MainMenu");
		
	}
}
