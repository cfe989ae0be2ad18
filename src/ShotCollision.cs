/*
 * Handles a shot hitting something. Any trigger entry, whatever the other object's tag, sets
 * PlayerMovementcopia.collision in three named scenes, and in Episode3-MoncloaBis it also removes
 * the shot. The shot is then removed on a hit on a "cpu" object, unless the CPU is jumping.
 */
using UnityEngine;
using UnityEngine.UI;
public class ShotCollision : MonoBehaviour {
        public GameObject shot;
        public GameObject rajao;
        // Use this for initialization
    void Start () {
            shot = gameObject;
    }
    void Update () {
    }
        
        void OnTriggerEnter2D (Collider2D other) {
            Debug.Log ("eeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeeee");
            if (Application.loadedLevelName == "Episode3-MoncloaBis")
            {
                Destroy (shot);
                PlayerMovementcopia.collision=true;
            }
            if (Application.loadedLevelName == "Episode2-CsMeetingBis")
                PlayerMovementcopia.collision=true;
            if (Application.loadedLevelName == "Episode4-BotswanaBis")
                PlayerMovementcopia.collision=true;
            Debug.Log (other.gameObject.tag);
            // A CPU in either jump state lets the shot pass through. The shot itself must not be
            // tagged "Player" for this check to remove it.
            if (other.gameObject.tag == "cpu" && CpuMovement.statusCPU != "jumpLeft" && CpuMovement.statusCPU != "jumpRight" && gameObject.tag!="Player")
                Destroy (shot);
            
        }
}
