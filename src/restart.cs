/*
 * Returns to the "MainMenu" scene once more than 5 seconds have passed since Start; shared only
 * sets share, which this class never reads.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

[Serializable]
public class restart : MonoBehaviour
{
    private Text textField;
    private float timer = 0;
    public bool share;

    public virtual void shared()
    {
        share = true;
    }

    public virtual void Start()
    {
        timer = Time.time;

    }

    public virtual void Update()
    {
        Debug.Log( Time.time );
        if (Time.time - timer > 5)
        {
            Application.LoadLevel( "MainMenu" );

        }
    }
}
