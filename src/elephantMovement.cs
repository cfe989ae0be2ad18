/*
 * Moves the object this is attached to leftwards each frame in two scenes, and keeps it in a
 * static field. In Episode4-BotswanaBis it moves only while animateElephant is set. In Fight4 it
 * moves by velocity until x reaches 3, then sets the animator's status to 2 and moves eight times
 * as fast once Running plays.
 */
using UnityEngine;

[System.Serializable]
public class elephantMovement : MonoBehaviour {

	public static GameObject elephant;
	public Animator elephantAnim;
	public float velocity;
	public static bool animateElephant;

	public void Start () {
		elephant = this.gameObject;
		elephantAnim = (Animator)elephant.GetComponent("Animator");
	}

	public void Update () {

		//In Scene Episode4-BotswanaBis move the elephant
		if(animateElephant && Application.loadedLevelName == "Episode4-BotswanaBis")
		{
			Vector3 position = elephant.transform.position;
			position.x = elephant.transform.position.x-velocity;
			elephant.transform.position = position;
		}

		if(elephant.transform.position.x > 3 && Application.loadedLevelName == "Fight4")
		{
			Vector3 position = elephant.transform.position;
			position.x = elephant.transform.position.x-velocity;
			elephant.transform.position = position;
		}
		else if(Application.loadedLevelName == "Fight4")
		{
			elephantAnim.SetInteger("status",2);
			if(elephantAnim.GetCurrentAnimatorStateInfo(0).IsName("Running"))
			{
				Vector3 position = elephant.transform.position;
				position.x = elephant.transform.position.x-velocity*8;
				elephant.transform.position = position;
			}
		}
	}
}
