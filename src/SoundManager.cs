/*
 * Plays music that lasts across scenes. Awake keeps the object alive, and Start loads every
 * AudioClip under the SOUNDS resource folder into myClips. Start also takes this object's first
 * three AudioSources as the static audio2, audio3 and audio4, which other scripts use to change
 * the track. After each scene load, OnLevelWasLoaded picks a clip index for audio2 from the scene
 * name. Update keeps audio2 paused while the static pause flag is set.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {
    
    public bool isPlaying;
    public AudioSource thisSound;

    /// <summary>
    /// Holds positions in the array from Resources.LoadAll. Adding or removing clips under SOUNDS
    /// can shift which track each hard-coded index below selects.
    /// </summary>
    public static object[] myClips;
    public static bool pause;
    /// <summary>
    /// Static handles filled by Start. Each SoundManager whose Start runs reassigns them to its own
    /// components.
    /// </summary>
    public static AudioSource audio2,audio3,audio4;
    public AudioSource[] aud;

    /// <summary>
    /// Depends on Start having already filled audio2, audio3 and myClips. For a scene not named in
    /// the switch, the current track keeps playing, but audio3 still stops and the volume still
    /// resets to 1.
    /// </summary>
    public void OnLevelWasLoaded()
    {
        audio3.Stop();
        // Full volume, which the Fight cases below halve.
        audio2.volume = 1;
        // Each case stops audio2, swaps the clip and calls Play. Moving between two scenes that
        // use the same index, such as Map to Map3 (both 15), therefore restarts that track from
        // the beginning.
        switch (Application.loadedLevelName)
        {
            case "Map":
                Debug.Log("mapaaa");
                audio2.Stop();
                audio2.clip = myClips[15]as AudioClip;
                audio2.Play();
                break;
            case "Start":
                Debug.Log("mapaaa");
                audio2.Stop();
                audio2.clip = myClips[7]as AudioClip;
                audio2.Play();
                break;
            case "Map3":
                Debug.Log("mapaaa");
                audio2.Stop();
                audio2.clip = myClips[15] as AudioClip;
                audio2.Play();
                break;
            case "Episode1-LaSextaBis":
                Debug.Log("mapaaa");
                audio2.Stop();
                audio2.clip = myClips[15] as AudioClip;
                audio2.Play();
                break;
            case "Episode2-CsMeeting":
                Debug.Log("mapaaa");
                audio2.Stop();
                audio2.clip = myClips[7] as AudioClip;
                audio2.Play();
                break;
            case "Episode2-CsMeetingBis":
                Debug.Log("mapaaa");
                audio2.Stop();
                audio2.clip = myClips[7] as AudioClip;
                audio2.Play();
                break;
            case "Episode3-MoncloaBis":
                Debug.Log("mapaaa");
                audio2.Stop();
                audio2.clip = myClips[15] as AudioClip;
                audio2.Play();
                break;
            case "Episode4-Botswana":
                Debug.Log("mapaaa");
                audio2.Stop();
                audio2.clip = myClips[10] as AudioClip;
                audio2.Play();
                break;
            case "Episode4-BotswanaBis":
                Debug.Log("mapaaa");
                audio2.Stop();
                audio2.clip = myClips[15] as AudioClip;
                audio2.Play();
                break;
            case "Episode5-Cripta":
                Debug.Log("mapaaa");
                audio2.Stop();
                audio2.clip = myClips[28] as AudioClip;
                audio2.Play();
                break;
            case "Fight":
                Debug.Log("mapaaa");
                audio2.Stop();
                audio2.clip = myClips[6] as AudioClip;
                audio2.Play();
                // Fight scenes drop music to half volume until the next scene loads.
                audio2.volume = 0.5f;
                break;
            case "Fight2":
                Debug.Log("mapaaa");
                audio2.Stop();
                audio2.clip = myClips[6] as AudioClip;
                audio2.Play();
                audio2.volume = 0.5f;
                break;
            case "Fight3":
                Debug.Log("mapaaa");
                audio2.Stop();
                audio2.clip = myClips[6] as AudioClip;
                audio2.Play();
                audio2.volume = 0.5f;
                break;
            case "Fight4":
                Debug.Log("mapaaa");
                audio2.Stop();
                audio2.clip = myClips[6] as AudioClip;
                audio2.Play();
                audio2.volume = 0.5f;
                break;
            case "Fight5":
                Debug.Log("mapaaa");
                audio2.Stop();
                audio2.clip = myClips[28] as AudioClip;
                audio2.Play();
                audio2.volume = 0.5f;
                break;
            case "Credits":
                Debug.Log("mapaaa");
                audio2.Stop();
                audio2.clip = myClips[2] as AudioClip;
                audio2.Play();
                // Clearing the flag ends the per-frame Pause in Update, so the Credits track is
                // heard.
                pause = false;
                break;
        }
    }

    public void Awake()
    {
        // Keeping this object across loads keeps the static AudioSource handles valid. It is also
        // what lets OnLevelWasLoaded run for later scenes.
        DontDestroyOnLoad(gameObject);
        
        
    }
        
    // Use this for initialization
    public void Start()
    {

        // The cases below need at least 29 clips, since the highest index used is 28. Fewer throws
        // IndexOutOfRangeException.
        myClips = Resources.LoadAll("SOUNDS", typeof(AudioClip));
        aud = GetComponents<AudioSource>();
        // Needs at least three AudioSource components on this object, and the first one plays the
        // music.
        audio2 = aud[0]; audio3 = aud[1]; audio4 = aud[2];
        // Set only here. Because the object persists, every clip chosen later by OnLevelWasLoaded
        // loops too.
        audio2.loop = true;
        
        // Uses the same scene-to-clip table for the starting scene, with three differences. Only
        // Fight5 halves the volume, audio3 is not stopped, and Credits does not clear pause.
        switch (Application.loadedLevelName)
        {
            case "Map":
                Debug.Log("mapaaa");
                audio2.Stop();
                audio2.clip = myClips[15]as AudioClip;
                audio2.Play();
                break;
            case "Start":
                Debug.Log("mapaaa");
                audio2.Stop();
                audio2.clip = myClips[7]as AudioClip;
                audio2.Play();
                break;
            case "Map3":
                Debug.Log("mapaaa");
                audio2.Stop();
                audio2.clip = myClips[15] as AudioClip;
                audio2.Play();
                break;
            case "Episode1-LaSextaBis":
                Debug.Log("mapaaa");
                audio2.Stop();
                audio2.clip = myClips[15] as AudioClip;
                audio2.Play();
                break;
            case "Episode2-CsMeeting":
                Debug.Log("mapaaa");
                audio2.Stop();
                audio2.clip = myClips[7] as AudioClip;
                audio2.Play();
                break;
            case "Episode2-CsMeetingBis":
                Debug.Log("mapaaa");
                audio2.Stop();
                audio2.clip = myClips[7] as AudioClip;
                audio2.Play();
                break;
            case "Episode3-MoncloaBis":
                Debug.Log("mapaaa");
                audio2.Stop();
                audio2.clip = myClips[15] as AudioClip;
                audio2.Play();
                break;
            case "Episode4-Botswana":
                Debug.Log("mapaaa");
                audio2.Stop();
                audio2.clip = myClips[10] as AudioClip;
                audio2.Play();
                break;
            case "Episode4-BotswanaBis":
                Debug.Log("mapaaa");
                audio2.Stop();
                audio2.clip = myClips[15] as AudioClip;
                audio2.Play();
                break;
            case "Episode5-Cripta":
                Debug.Log("mapaaa");
                audio2.Stop();
                audio2.clip = myClips[28] as AudioClip;
                audio2.Play();
                break;
            case "Fight":
                Debug.Log("mapaaa");
                audio2.Stop();
                audio2.clip = myClips[6] as AudioClip;
                audio2.Play();
                break;
            case "Fight2":
                Debug.Log("mapaaa");
                audio2.Stop();
                audio2.clip = myClips[6] as AudioClip;
                audio2.Play();
                break;
            case "Fight3":
                Debug.Log("mapaaa");
                audio2.Stop();
                audio2.clip = myClips[6] as AudioClip;
                audio2.Play();
                break;
            case "Fight4":
                Debug.Log("mapaaa");
                audio2.Stop();
                audio2.clip = myClips[6] as AudioClip;
                audio2.Play();
                break;
            case "Fight5":
                Debug.Log("mapaaa");
                audio2.Stop();
                audio2.clip = myClips[28] as AudioClip;
                audio2.Play();
                audio2.volume = 0.5f;
                break;
            case "Credits":
                Debug.Log("mapaaa");
                audio2.Stop();
                audio2.loop = true;
                audio2.clip = myClips[2] as AudioClip;
                audio2.Play();
                break;

        }


    }


    // Update is called once per frame
    void Update()
    {
        // Pauses every frame while the flag is set: from the finale's banner until the Credits
        // track starts and clears it.
        if ( pause == true)
        {
                // Pause keeps the playback position instead of rewinding.
                audio2.Pause();
        }
    }
}
