/*
 * Cycles four signs by seconds since timer. Sign 1 shows from 0 to 5 s, 2 from 5 to 10, 3 from 10
 * to 15 and 4 from 15 to 20, and each branch hides the sign before it.
 */
using UnityEngine;

public class carteles : MonoBehaviour {

	public GameObject cartel1, cartel2, cartel3, cartel4, cartelAnt;
	public float timer;

	// Use this for initialization
	void Start () {
		timer = Time.time;
		cartel2.SetActive (false);
		cartel3.SetActive (false);
		cartel4.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		if ((Time.time - timer) < 5f) {
						cartel1.SetActive (true);              
						cartel4.SetActive (false);
				}
		else if ((Time.time - timer) < 10f) {
						cartel2.SetActive (true);
						cartel1.SetActive (false);
				}

				else if ((Time.time - timer) < 15f) {
						cartel2.SetActive (false);

						cartel3.SetActive (true);
				}
				else if ((Time.time - timer) < 20f) {
						cartel3.SetActive (false);

						cartel4.SetActive (true);

				}
		else if ((Time.time - timer) < 25f) {
			// The first frame past 20 s restarts the cycle, so the next frame shows sign 1 and
			// hides sign 4.
			timer = Time.time;
			
		}
		
	}
}
