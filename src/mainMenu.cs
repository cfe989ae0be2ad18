/*
 * Main-menu behaviour: Start registers an ad publisher key, and loadMap, tutorial and quit load
 * the "Map" or "tutorial" scene or quit the application.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class mainMenu : MonoBehaviour
{
    public GameObject cpu;
    public GUISkin guiskin;
    public GUISkin face;
    public GUISkin twter;
    public float countdown = 100;
    public float anchoTexto;
    public float offsetXTexto;
    public bool feed;


    public virtual void Start()
    {
        AdBuddizBinding.SetAndroidPublisherKey("YOUR_ADBUDDIZ_PUBLISHER_KEY");
    }

    public virtual void Update()
    {

        // Cleared on the frame after anything sets it, so a true value lasts at most one frame.
        if (feed == true)
        {

            feed = false;
        }



    }

    public virtual void loadMap()
    {
        Application.LoadLevel("Map");
    }

    public virtual void tutorial()
    {
        Application.LoadLevel("tutorial");
    }

    public virtual void quit()
    {
        Application.Quit();
    }

    public virtual void OnGUI()
    {


        GUI.skin = guiskin;
        // Lower depth draws on top, so this GUI renders above OnGUI scripts with higher depth.
        GUI.depth = -1;
        GUI.skin = face;

    }
}
