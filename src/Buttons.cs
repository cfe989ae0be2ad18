/*
 * Draws two square repeat buttons, B and A, near the lower right corner; while one is held a small
 * label appears at the upper left, and holding A in MainMenu also loads FIGHT.
 */
using System;
using UnityEngine;



[Serializable]
public class Buttons : MonoBehaviour
{
    public GUISkin skinButtons;

    public virtual void OnGUI()
    {
        GUI.skin = skinButtons;
        // Sizes follow screen height: at 600 pixels each side is 600/6*0.8 = 80, and B starts 110
        // in from the right edge at y 500.
        if (GUI.RepeatButton(new Rect(Screen.width - 1.1f * Screen.height / 6f, 5 * Screen.height / 6, 1 * Screen.height / 6 * 0.8f, 1 * Screen.height / 6 * 0.8f), "B"))
        {
            GUI.Label(new Rect(Screen.width / 20, Screen.height * 0.2f, Screen.width / 5, Screen.height / 10), "<size=8>RIGHT_INFO\n" + "B PRESSED" + "</size>");
        }
        if (GUI.RepeatButton(new Rect(Screen.width - 1.7f * Screen.height / 6f, 4 * Screen.height / 6, 1 * Screen.height / 6 * 0.8f, 1 * Screen.height / 6 * 0.8f), "A"))
        {
            if (Application.loadedLevelName == "MainMenu")
            {
                GUI.Label(new Rect(Screen.width / 20, Screen.height * 0.2f, Screen.width / 5, Screen.height / 10), "<size=8>RIGHT_INFO\n" + "A PRESSED" + "</size>");
                Application.LoadLevel("FIGHT");
            }
            else
            {
                GUI.Label(new Rect(Screen.width / 20, Screen.height * 0.2f, Screen.width / 5, Screen.height / 10), "<size=8>RIGHT_INFO\n" + "A PRESSED" + "</size>");
            }
        }
    }
}
