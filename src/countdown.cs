/*
 * Holds the CPU still for a start countdown. Start finds the "cpu" object and disables its
 * CpuMovement. OnGUI shows 3, 2, 1 and then LUCHA in one-second windows from 3 to 7 s after load,
 * and turns CpuMovement back on during the last window.
 */
using UnityEngine;
using System.Collections;

public class countdown : MonoBehaviour {

	public GameObject cpu;
	public GUISkin guiskin;
	public float g=100;
	public float anchoTexto;
	public float offsetXTexto;
	// Use this for initialization
	IEnumerator Start () {
		// Needs an object tagged "cpu" that has a CpuMovement component. If either is missing, the
		// next line throws.
		cpu = GameObject.FindGameObjectWithTag("cpu");
		((CpuMovement)cpu.GetComponent(typeof(CpuMovement))).enabled = false;
		yield return new WaitForSeconds (5);
		
	}
	
	// Update is called once per frame
	void Update () {

		if (Time.timeSinceLevelLoad > g ) {

			if (!((CpuMovement)cpu.GetComponent(typeof(CpuMovement))).enabled) {

			}
		}
	}
	
	void  OnGUI (){		
		
		GUI.skin = guiskin;
		
		GUI.depth =-1;
		
		
		if (Time.timeSinceLevelLoad > 3 && Time.timeSinceLevelLoad < 4){
			// The button is a third of the screen in each direction and is offset by a third,
			// which centers it. Because the windows use strict bounds, nothing is drawn at exactly
			// 4 s.
			if(GUI.Button(new Rect(Screen.width/3,Screen.height/3, Screen.width/3, Screen.height/3),"<color=red><size=100>"+ "3"+"</size></color>"))
			{

			}
				
			
		}
		
		if (Time.timeSinceLevelLoad > 4 && Time.timeSinceLevelLoad < 5){
			if(GUI.Button(new Rect(Screen.width/3,Screen.height/3, Screen.width/3, Screen.height/3),"<color=red><size=100>"+ "2"+"</size></color>"))
			{
				
			}
			
		}
		
		if (Time.timeSinceLevelLoad > 5 && Time.timeSinceLevelLoad < 6){
			if(GUI.Button(new Rect(Screen.width/3,Screen.height/3, Screen.width/3, Screen.height/3),"<color=red><size=100>"+ "1"+"</size></color>"))
			{
				
			}
			
		}
		
		if (Time.timeSinceLevelLoad > 6 && Time.timeSinceLevelLoad < 7){
			((CpuMovement)cpu.GetComponent(typeof(CpuMovement))).enabled = true;
			if(GUI.Button(new Rect(Screen.width/3,Screen.height/3, Screen.width/3, Screen.height/3),"<color=red><size=100>"+ "LUCHA"+"</size></color>"))
			{
				
			}
			
		}
		
		
		
	}
}
