using UnityEngine;

/// <summary>
/// Moves the selected fighter from the touchpad stick: walks by moveHorizontal each frame, and
/// jumps when jump is set while grounded, landing back on the height it started from.
/// </summary>
public class PlayerFightMovement : MonoBehaviour {

	public float moveHorizontal;
	public bool jump;
	public bool grounded = true;

	const float speed = 5f;
	const float jumpSpeed = 8f;
	const float gravity = 20f;
	private float verticalSpeed;
	private float groundY;

	void Start () {
		groundY = transform.position.y;
	}

	void Update () {
		Vector3 position = transform.position;
		position.x += moveHorizontal * speed * Time.deltaTime;
		if (jump && grounded) {
			grounded = false;
			verticalSpeed = jumpSpeed;
		}
		if (!grounded) {
			verticalSpeed -= gravity * Time.deltaTime;
			position.y += verticalSpeed * Time.deltaTime;
			if (position.y <= groundY) {
				position.y = groundY;
				verticalSpeed = 0;
				grounded = true;
			}
		}
		transform.position = position;
	}
}
