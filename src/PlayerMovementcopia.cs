/*
 * Plays scripted finishing sequences instead of reading the joystick. Start caches the animators
 * and sprite renderers of this object and of cpu, which is taken from the field and not looked up
 * by tag. It then sets Direction 3. Update reacts to static flags on AnimateSceneWin, AnimateScene
 * and elephantMovement. Each sequence plays its special Direction once, sets the CPU's "ko" bool
 * while collision is true, and at its end condition adds a Pixel component to cam with fadeOut and
 * a level name, then destroys cpu.
 */
using UnityEngine;

public class PlayerMovementcopia : MonoBehaviour {

	public GameObject lose;
	public GameObject win;
	public GameObject shot;
	public GameObject shot2;
	public GameObject shott;
	public static GameObject shotInstance;
	public Camera cam;

	public GameObject cpu;
	public GameObject liveR;
	public GameObject liveL;
	public GameObject attackBar;

	public static string spritePlayerNameAnt;
	public static string spriteCPUNameAnt;

	public static string statusPlayer;
	public static string statusCPU;

	public GameObject player;
	public static Animator animator;
	public static SpriteRenderer spritePlayer;

	public static SpriteRenderer spriteCPU;
	public static Animator animatorCPU;

	public float decisionTime;
	public bool tomaDecision;
	public bool seguirPlayer;
	public bool eludirPlayer;
	
	public bool atacarPlayer;
	public bool damagePlayer;
	public bool saltarPlayer;
	public bool saltarPlayer2;
	public bool inShot;
	public bool inShotCPU;
	private Pixel pixelate;
	public int perfil;
	public int directionAnt;
	/// <summary>
	/// Starts at 1: the first flagged frame plays the special value (100 or 10), then counter is 2
	/// and later frames hold 3. The two sequences share this counter.
	/// </summary>
	public int counter = 1;
	
	public float distanceAbs;
	public float distance;
	
	public float timerAButton;
	public float timer;
	public bool blockedAButton;
	/// <summary>
	/// Static and reset to false in Start; this class only reads it.
	/// </summary>
	public static bool collision;

	// Use this for initialization
	public virtual void Start () {
	
		decisionTime = Time.time;
		tomaDecision = false;
		damagePlayer = false;
		atacarPlayer = false;
		saltarPlayer = false;
		saltarPlayer2 = false;
		blockedAButton = false;

		collision = false;

		player = gameObject;

		animatorCPU = cpu.GetComponent ("Animator") as Animator;
		spriteCPU = cpu.GetComponent ("SpriteRenderer") as SpriteRenderer;
		animator = player.GetComponent ("Animator") as Animator;
		spritePlayer = player.GetComponent ("SpriteRenderer") as SpriteRenderer;
		animator.SetInteger ("Direction", 3);
		spritePlayerNameAnt = spritePlayer.sprite.name;

		perfil = 1;
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
		if(AnimateSceneWin.LanzarPatadaRivera && Application.loadedLevelName != "Episode3-MoncloaBis")
		{

			Debug.Log(666);
			if(counter == 1)
			{
				animator.SetInteger("Direction", 100);
				counter ++;
			}
			
			else
				animator.SetInteger("Direction", 3);
			
			if(collision)
			{
				animatorCPU.SetBool("ko", true);
			}
			
			Debug.Log (spriteCPU.sprite.name);
			// The Rivera sequence ends when the CPU shows loseRivera2_17: ko is cleared, the fade
			// targets "Map3" and cpu is destroyed.
			if(spriteCPU.sprite.name == "loseRivera2_17")
			{
				animatorCPU.SetBool("ko", false);	
				cam.gameObject.AddComponent <Pixel>();
				pixelate = cam.GetComponent<Pixel>();
				pixelate.fadeOut = true;			
				pixelate.level = "Map3";	
				pixelate.enabled = true;
				Destroy(cpu);
			}
		
		}

		if(AnimateScene.LanzarKameArajoy)
		{
			Debug.Log ("kame");
			Debug.Log(counter);
			if(counter == 1)
			{
				animator.SetInteger("Direction", 10);
				counter ++;
			}				
			else
				animator.SetInteger("Direction", 3);

			// Uses non-short-circuit &, so all three tests are evaluated. inShot is never cleared
			// here, so this spawns at most one shot per instance: 5 units left, scale -5 on x and
			// y, destroyed after 0.75 s.
			if(spritePlayer.sprite.name == "shotLeft_5" & spritePlayerNameAnt != "shotLeft_5" & !inShot)
			{
				shotInstance = Instantiate (shot, new Vector3 (player.transform.position.x - 5, player.transform.position.y - 0.4f, 0), Quaternion.identity) as GameObject;
				shotInstance.transform.localScale = new Vector3 (-5, shotInstance.transform.localScale.y, shotInstance.transform.localScale.z);
				shotInstance.transform.localScale = new Vector3 (shotInstance.transform.localScale.x, -5, shotInstance.transform.localScale.z);
				shotInstance.rigidbody2D.AddForce (-Vector3.right * 0.5f);
				inShot = true;
				timer = Time.time;
				Destroy(shotInstance, 0.75f);
			}

			if(collision)
			{
				Debug.Log ("aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa");
				animatorCPU.SetBool("ko", true);
			}
			
			Debug.Log (spriteCPU.sprite.name);
			// The CPU reaching koRight_5 ends this sequence with a fade to "Map4".
			if(spriteCPU.sprite.name == "koRight_5")
			{
				cam.gameObject.AddComponent <Pixel>();
				pixelate = cam.GetComponent<Pixel>();
				pixelate.fadeOut = true;			
				pixelate.level = "Map4";	
				pixelate.enabled = true;
				Destroy(cpu);
			}
		
		}


		if(AnimateScene.animateJuanka)
		{
			if(collision)
			{
				Debug.Log ("aaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaaa");
				animatorCPU.SetBool("ko", true);
			}
			
			Debug.Log (spriteCPU.sprite.name);
			// This sequence ends once the elephant passes x = -14, with a fade to "Map5".
			if(elephantMovement.elephant.transform.position.x < -14)
			{
				cam.gameObject.AddComponent <Pixel>();
				pixelate = cam.GetComponent<Pixel>();
				pixelate.fadeOut = true;			
				pixelate.level = "Map5";	
				pixelate.enabled = true;
				Destroy(cpu);
			}
		
		
		}
		
	}
}
