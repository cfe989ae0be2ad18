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
            // When pause is true the game runs at normal speed; when false it runs at 0.05 time
            // scale.
            if (pause == false)
            {
                pause = true;
                Time.timeScale = 1;
            }
            else if (pause == auxPause)
            {
                pause = false;
                Time.timeScale = 0.05f;
            }

        }
    }
}
