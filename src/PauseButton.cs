using UnityEngine;

[System.Serializable]
public class PauseButton : MonoBehaviour
{

    public bool pause = false;

    public virtual void OnGUI()
    {
        bool auxPause = true;

        // This is a 50 px square button, 5 px from the right edge and 60 px from the top.
        if (GUI.Button(new Rect(Screen.width - 55, 60, 50, 50), "Pause"))
        {
            // When pause is true the game runs at 0.05 time scale; when false it runs at normal
            // speed.
            if (pause == false)
            {
                pause = true;
                Time.timeScale = 0.05f;
            }
            else if (pause == auxPause)
            {
                pause = false;
                Time.timeScale = 1;
            }

        }
    }
}
