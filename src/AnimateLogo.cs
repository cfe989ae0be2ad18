/*
 * Hides two canvas objects for two seconds, then shows them and animates their canvases' scale
 * factors: for two seconds the first grows and the second shrinks each frame, for one more second
 * both shrink, then the MainMenu scene loads.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class AnimateLogo : MonoBehaviour
{
	public float time;
	public GameObject @object;
	public GameObject object2;
	private Canvas canvas;
	private Canvas canvas2;

	public IEnumerator Start () {
		@object.SetActive(false);
		object2.SetActive(false);
		yield return new WaitForSeconds(2);
		@object.SetActive(true);
		object2.SetActive(true);
		time = Time.time;
		canvas =  (Canvas)@object.GetComponent("Canvas");
		canvas2 = (Canvas)object2.GetComponent("Canvas");
	}

	public void Update () {
		animateLogo();
	}

	public void animateLogo()
	{
		// Both objects stay inactive, with the canvases unset, until Start's wait ends, so this
		// return keeps Update away from them.
		if(!@object.activeSelf || !object2.activeSelf)
		return;
		if(Time.time - time < 2)//2 seconds to fill
		{
			canvas.scaleFactor+=0.0005f;
			canvas2.scaleFactor-=0.0005f;
		}
		else if (Time.time - time >2 && Time.time - time < 3)// 1 seconds to fade away
		{
			// Both shrink by 0.9 over the second, whatever the frame rate.
			canvas.scaleFactor-=0.9f * Time.deltaTime;
			canvas2.scaleFactor-=0.9f * Time.deltaTime;
		}
		else
		{
			@object.SetActive(false);
			Application.LoadLevel("MainMenu");
		}
	}
}
