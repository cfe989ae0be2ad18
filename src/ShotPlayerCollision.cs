/*
 * Removes its own shot object on touching a "Player" object, unless PlayerMovement reports a left
 * or right jump, so jumping dodges the shot.
 */
using UnityEngine;

public class ShotPlayerCollision : MonoBehaviour {
    public GameObject shot;
    // Use this for initialization
    void Start () {
        shot = gameObject;
    }
    void Update () {
    }

    void OnTriggerEnter2D (Collider2D other) {
        if (other.gameObject.tag == "Player" && PlayerMovement.statusPlayer != "jumpLeft" && PlayerMovement.statusPlayer != "jumpRight")
            Destroy (shot);
    }
}
