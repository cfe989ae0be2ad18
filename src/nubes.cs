/*
 * Scrolls its own object left by velocity each frame and wraps it from x <= -16 back to x = 16,
 * giving an endless loop.
 */
using System;
using UnityEngine;

[Serializable]
public class nubes : MonoBehaviour
{
	public GameObject k;
	public float velocity = 0.05f;

	public virtual void Start()
	{
		// Overwritten here, so any inspector value for k is ignored.
		k = gameObject;

	}

	public virtual void Update()
	{
		
			if(k.transform.position.x <= - 16)
			{

				Vector3 position = k.transform.position;
				position.x = 16;
				k.transform.position = position;
			}
			
			else
			{
				Vector3 position = k.transform.position;
				position.x -= velocity;
				k.transform.position = position;
			}
		

	}
}
