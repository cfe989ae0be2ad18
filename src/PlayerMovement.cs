/*
 * Drives the player fighter each frame from joystick input and from the CPU's state, mostly by
 * choosing the integer "Direction" parameter on the player's Animator and nudging the player's
 * transform. Start finds the cpu, win and lose objects by tag and caches animators and sprite
 * renderers in static fields. Update relies on those caches and on static state in JoystickFight
 * and CpuMovement. Many choices test the current sprite frame name. Later writes to Direction in
 * the same frame override earlier ones. spritePlayerNameAnt keeps the previous frame's name, so
 * shots spawn once per animation pass.
 */
using UnityEngine;

public class PlayerMovement : MonoBehaviour {

	public GameObject lose;
	public GameObject win;
	
	public GameObject shot;
	public GameObject shot2;
	public GameObject shott;
	public GameObject share;
	/// <summary>
	/// Latest projectile the player spawned; static, so it is shared by every instance and replaced
	/// on each spawn.
	/// </summary>
	public static GameObject shotInstance;

	public GameObject cpu;
	public GameObject liveR;
	public GameObject liveL;
	public GameObject attackBar;

	/// <summary>
	/// Sprite names seen in the previous Update, saved at its end and compared against the current
	/// frame.
	/// </summary>
	public static string spritePlayerNameAnt;
	public static string spriteCPUNameAnt;

	/// <summary>
	/// Read by Update as the player's current state, such as "standRight" or "jumpLeft"; neither
	/// field is assigned in this class.
	/// </summary>
	public static string statusPlayer;
	public static string statusCPU;

	public GameObject player;
	/// <summary>
	/// Cached in Start; most of Update writes only the "Direction" integer on this Animator.
	/// </summary>
	public static Animator animator;
	public static SpriteRenderer spritePlayer;

	public static SpriteRenderer spriteCPU;
	public static Animator animatorCPU;

	/// <summary>
	/// decisionTime holds the time of the last 0.5 s tick; tomaDecision is true only on the frame
	/// that tick happens.
	/// </summary>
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
	public int perfil;
	public int directionAnt;
	
	/// <summary>
	/// distance is player x minus CPU x, so it is negative when the player stands to the CPU's
	/// left; distanceAbs is its size.
	/// </summary>
	public float distanceAbs;
	public float distance;

	/// <summary>
	/// timerAButton is the time of the last accepted A press; blockedAButton stays true until 1.66
	/// s after it.
	/// </summary>
	public float timerAButton;
	public bool blockedAButton;

	// Use this for initialization
	public virtual void Start () {
	
		decisionTime = Time.time;
		tomaDecision = false;
		damagePlayer = false;
		atacarPlayer = false;
		saltarPlayer = false;
		saltarPlayer2 = false;
		blockedAButton = false;

		player = gameObject;
		// FindGameObjectWithTag returns null when no object has the tag, so a missing "win" or
		// "lose" object makes the next lines throw.
		cpu = GameObject.FindGameObjectWithTag ("cpu");
		lose = GameObject.FindGameObjectWithTag ("lose");
		win = GameObject.FindGameObjectWithTag ("win");
		// Result banners stay hidden until the fight ends.
		win.renderer.enabled = false;
		lose.renderer.enabled = false;
		animator = player.GetComponent ("Animator") as Animator;
		spritePlayer = player.GetComponent ("SpriteRenderer") as SpriteRenderer;
	
		animatorCPU = cpu.GetComponent ("Animator") as Animator;
		spriteCPU = cpu.GetComponent ("SpriteRenderer") as SpriteRenderer;
		animatorCPU.SetInteger ("Status", 0);
		
		// Clears the stored stick axes, so a leftover value cannot move the player on the first
		// frame.
		JoystickFight.positionLEFT.x = 0;
		JoystickFight.positionRIGHT.x = 0;

		// Seeds the previous-frame name, so the first Update has a real name to compare against.
		spritePlayerNameAnt = spritePlayer.sprite.name;

		perfil = 1;
	}
	
	// Update is called once per frame
	public virtual void Update () {
	
		// Unlocks the attack 1.66 s after the press: a press at t = 10.0 stays blocked until t
		// passes 11.66.
		if ((Time.time - timerAButton) > 1.66f)
			blockedAButton = false;

		// The width is reset to 0.35 every frame, so the scaling below starts from full width and
		// does not compound on last frame's value.
		attackBar.transform.localScale = new Vector3 (0.35f, attackBar.transform.localScale.y, attackBar.transform.localScale.z);
		if (blockedAButton)
		{
			// Width falls linearly with the remaining lockout: 0.35 * (1 - elapsed / 1.66), full
			// 0.35 at the press and near 0 at 1.66 s.
			attackBar.transform.localScale = new Vector3 (attackBar.transform.localScale.x * (1 - (Time.time - timerAButton) / 1.66f), attackBar.transform.localScale.y, attackBar.transform.localScale.z);
		}
		else
		{
			// The bar is hidden whenever the attack is available.
			attackBar.transform.localScale = new Vector3 (0, attackBar.transform.localScale.y, attackBar.transform.localScale.z);
		}

		infoLibrary.getStatusFromFrame ();
		
		if ((Time.time - decisionTime) > 0.5f)
		{
			decisionTime = Time.time;
			tomaDecision = true;		
		}
		else
			tomaDecision = false;

		// Pins the player to y = 0 in every scene except Fight2.
		if (Application.loadedLevelName != "Fight2")
			player.transform.position = new Vector3 (player.transform.position.x, 0, player.transform.position.z);
		
		distanceAbs = Mathf.Abs (player.transform.position.x - cpu.transform.position.x);
		distance =  player.transform.position.x - cpu.transform.position.x;
		
		// Only the first matching branch of this chain runs. This first branch keeps a player who
		// is less than 1 unit from the CPU moving right by 0.2 during jumpRight frames 3–6, unless
		// the stick pushes left.
		if(!(distanceAbs >= 1) && !(JoystickFight.positionLEFT.x <= -0.1f) && (spritePlayer.sprite.name == "jumpRight_3" || spritePlayer.sprite.name == "jumpRight_4" || spritePlayer.sprite.name == "jumpRight_5" || spritePlayer.sprite.name == "jumpRight_6"))
		{
			player.transform.Translate(new Vector3(0.2f, 0, 0));
		}

		else if(!(distanceAbs >= 1) && !(JoystickFight.positionLEFT.x >= 0.1f) && (spritePlayer.sprite.name == "jumpLeft_3" || spritePlayer.sprite.name == "jumpLeft_4" || spritePlayer.sprite.name == "jumpLeft_5" || spritePlayer.sprite.name == "jumpLeft_6"))
		{
			player.transform.Translate(new Vector3(-0.2f, 0, 0));
		}

		else if(!(distance <= -0.8f) && !(distance >= 0) && statusPlayer == "standRight" && CpuMovement.statusCPU != "jumpRight" && CpuMovement.statusCPU != "jumpLeft")
			player.transform.Translate(new Vector3(-0.2f, 0, 0));

		else if(!(distance >= 0.8f) && !(distance <= 0) && statusPlayer == "standLeft" && CpuMovement.statusCPU != "jumpRight" && CpuMovement.statusCPU != "jumpLeft")
			player.transform.Translate(new Vector3(0.2f, 0, 0));
		
		else if(!(distance <= -0.8f) && !(distance >= 0) && statusPlayer == "standLeft" && CpuMovement.statusCPU != "jumpRight" && CpuMovement.statusCPU != "jumpLeft")
		{
			// This branch also turns the player: Direction 0 here and 3 below are the values the
			// idle branches pair with standRight and standLeft frames.
			animator.SetInteger("Direction", 0);
			player.transform.Translate(new Vector3(-0.2f, 0, 0));
		}
		
		else if(!(distance >= 0.8f) && !(distance <= 0) && statusPlayer == "standRight" && CpuMovement.statusCPU != "jumpRight" && CpuMovement.statusCPU != "jumpLeft")
			{
				player.transform.Translate(new Vector3(0.2f, 0, 0));
				animator.SetInteger("Direction", 3);
			}
		
		
		// The stick is pushed right past 0.1. In order, y == 1 is a jump, an unblocked A press is
		// an attack, and anything else is walking or guarding.
		if(!(JoystickFight.positionLEFT.x <= 0.1f))
		{
			if (JoystickFight.positionLEFT.y == 1) 
			{
				animator.SetInteger ("Direction", 4);
				// While airborne at least 0.8 from the CPU, the player drifts 0.02 right per
				// frame. Direction 20 is set when a jumpLeft leaves the player on the CPU's left.
				if(!(distanceAbs < 0.8f))
				{
					if ((statusPlayer == "jumpLeft" || statusPlayer == "jumpRight"))
					{
						player.transform.Translate(new Vector3(0.02f, 0, 0));
						if ((statusPlayer == "jumpLeft") && !(distance >= 0))
							animator.SetInteger("Direction", 20);
					}
				}
			}

			else if (JoystickFight.aPressed && !blockedAButton) {
				// Accepting A starts the lockout. Direction becomes 5 unless the animator already
				// holds the jump value 4.
				blockedAButton = true;
				timerAButton = Time.time;
				if(animator.GetInteger("Direction") != 4)
					animator.SetInteger("Direction", 5);
			}

			else
			{
				// Landing frame 12 returns to 1 or 2. A player left of the CPU is then forced to
				// 1.
				if(spritePlayer.sprite.name == "jumpRight_12")
					animator.SetInteger("Direction", 1);
				if(spritePlayer.sprite.name == "jumpLeft_12")
					animator.SetInteger("Direction", 2);				
				if (!(distance >= 0))
					animator.SetInteger("Direction", 1);
					
				
				// B sets 6; otherwise an ongoing guard status keeps 7.
				if(JoystickFight.bPressed)
					animator.SetInteger("Direction", 6);
				else if(statusPlayer == "guardLeft"  || statusPlayer == "guardRight" )
					animator.SetInteger("Direction", 7);
				
				// The player walks only when more than 0.8 away and not guarding or hit. The step
				// is 0.005, plus 0.005 more when standLeft and farther than 1: at distanceAbs 1.5
				// with standLeft the player moves 0.01.
				if(!(distanceAbs <= 0.8f) && statusPlayer != "guardLeft" &&  statusPlayer != "guardRight" && statusPlayer != "damageLeft" && statusPlayer != "damageRight")
				{
					if (statusPlayer == "standLeft")
						player.transform.Translate(new Vector3(0.005f, 0, 0));
					
					if(!(distanceAbs <= 1))
						player.transform.Translate(new Vector3(0.005f, 0, 0));
				}
			}
		}
		
		
		else if(!(JoystickFight.positionLEFT.x >= -0.1f))
		{
			if (JoystickFight.positionLEFT.y == 1) 
			{
				animator.SetInteger ("Direction", 4);
				if(!(distanceAbs < 0.8f))
				{
					if ((statusPlayer == "jumpLeft" || statusPlayer == "jumpRight"))
					{
						player.transform.Translate(new Vector3(-0.02f, 0, 0));
						if ((statusPlayer == "jumpRight") && !(distance <= 0))
							animator.SetInteger("Direction", 20);
					}
				}
			}

			else if (JoystickFight.aPressed && !blockedAButton) {
				blockedAButton = true;
				timerAButton = Time.time;
				if(animator.GetInteger("Direction") != 4)
					animator.SetInteger("Direction", 5);
			}
			else
			{
				if(spritePlayer.sprite.name == "jumpRight_12")
					animator.SetInteger("Direction", 1);
				if(spritePlayer.sprite.name == "jumpLeft_12")
					animator.SetInteger("Direction", 2);	
					
				// A player right of the CPU is forced to 2.
				if (!(distance <= 0))
					animator.SetInteger("Direction", 2);
					

				if(JoystickFight.bPressed)
					animator.SetInteger("Direction", 6);
				else if(statusPlayer == "guardLeft"  || statusPlayer == "guardRight" )
					animator.SetInteger("Direction", 7);
				
				if(!(distanceAbs <= 0.8f) && statusPlayer != "guardLeft" &&  statusPlayer != "guardRight" && statusPlayer != "damageLeft" && statusPlayer != "damageRight")
				{
					if (statusPlayer == "standRight")
						player.transform.Translate(new Vector3(-0.005f, 0, 0));
					
					if(!(distanceAbs <= 1))
						player.transform.Translate(new Vector3(-0.005f, 0, 0));
				}
			}
		}
		else
		{
			// Stick near centre. JoystickFight.lastMovementX picks which set of combo and idle
			// checks applies.
			if (JoystickFight.lastMovementX)
			{
				if(JoystickFight.aPressed && !blockedAButton)
				{
					blockedAButton = true;
					timerAButton = Time.time;
					animator.SetInteger("Direction", 5);
				}
				else if(JoystickFight.bPressed)
				{
					animator.SetInteger("Direction", 6);
				}
				
				else if(JoystickFight.comboDone && statusPlayer == "punchRight")
					animator.SetInteger("Direction", 9);
					
				else if (JoystickFight.comboDone && statusPlayer == "standRight")
					animator.SetInteger("Direction", 10);

				
				else if(animator.GetInteger("Direction") == 6)
					animator.SetInteger("Direction", 7);

				else if (spritePlayer.sprite.name == "standRight_0" || spritePlayer.sprite.name == "standRight_1" || spritePlayer.sprite.name == "standRight_2" || spritePlayer.sprite.name == "standRight_3"
				         || spritePlayer.sprite.name == "standRight_4" || spritePlayer.sprite.name == "standRight_5" || spritePlayer.sprite.name == "standRight_6" || spritePlayer.sprite.name == "standRight_7"
				         || spritePlayer.sprite.name == "standRight_8" || spritePlayer.sprite.name == "attackRight_4" || spritePlayer.sprite.name == "standRight_8" || spritePlayer.sprite.name == "standRight_9")
							animator.SetInteger("Direction", 0);
				
				else if (spritePlayer.sprite.name == "standLeft_0" || spritePlayer.sprite.name == "standLeft_1" || spritePlayer.sprite.name == "standLeft_2" || spritePlayer.sprite.name == "standLeft_3" 
				         || spritePlayer.sprite.name == "standLeft_4" || spritePlayer.sprite.name == "standLeft_5" || spritePlayer.sprite.name == "standLeft_6" || spritePlayer.sprite.name == "standLeft_7"
				         || spritePlayer.sprite.name == "attackLeft_4" || spritePlayer.sprite.name == "standLeft_8" || spritePlayer.sprite.name == "standLeft_9")
							animator.SetInteger("Direction", 3);
				

				else
				{
					animator.SetInteger("Direction", 0);
				}

				// Fires only on the first frame showing shotRight_5. The shot appears 0.8 ahead of
				// the player and 0.4 below, is pushed right and is destroyed after 1 s.
				if (spritePlayer.sprite.name == "shotRight_5" && spritePlayerNameAnt != "shotRight_5")
				{
					shotInstance = Instantiate (shot, new Vector3 (player.transform.position.x + 0.8f, player.transform.position.y - 0.4f, 0), Quaternion.identity) as GameObject;
					shotInstance.rigidbody2D.AddForce (Vector3.right * 0.2f);
					Destroy(shotInstance, 1);
				}

				// directionAnt is recorded only in this branch.
				directionAnt = animator.GetInteger("Direction");
			}

			else if(!JoystickFight.lastMovementX)
			{
				if(JoystickFight.aPressed && !blockedAButton)
				{
					blockedAButton = true;
					timerAButton = Time.time;
					animator.SetInteger("Direction", 5);
				}
				else if(JoystickFight.bPressed)
					animator.SetInteger("Direction", 6);

				else if(JoystickFight.comboDone2 && statusPlayer == "punchLeft")
					animator.SetInteger("Direction", 9);
				
				else if (JoystickFight.comboDone2 && statusPlayer == "standLeft")
					animator.SetInteger("Direction", 10);
				
				
				else if(animator.GetInteger("Direction") == 6)
					animator.SetInteger("Direction", 7);

				else if (spritePlayer.sprite.name == "standRight_1" || spritePlayer.sprite.name == "standRight_2" || spritePlayer.sprite.name == "standRight_3"
				         || spritePlayer.sprite.name == "standRight_4" || spritePlayer.sprite.name == "standRight_5" || spritePlayer.sprite.name == "standRight_6" || spritePlayer.sprite.name == "standRight_7"
				         || spritePlayer.sprite.name == "standRight_8" || spritePlayer.sprite.name == "standRight_9")
							animator.SetInteger("Direction", 0);
				
				else if (spritePlayer.sprite.name == "standLeft_1" || spritePlayer.sprite.name == "standLeft_2" || spritePlayer.sprite.name == "standLeft_3" 
				         || spritePlayer.sprite.name == "standLeft_4" || spritePlayer.sprite.name == "standLeft_5" || spritePlayer.sprite.name == "standLeft_6" || spritePlayer.sprite.name == "standLeft_7"
				         || spritePlayer.sprite.name == "standLeft_8" || spritePlayer.sprite.name == "standLeft_9")
							animator.SetInteger("Direction", 3);
				
				else
				{
					animator.SetInteger("Direction", 3);
				}
			}
				
			// This check sits outside the lastMovementX split, so a left shot can spawn from
			// either neutral-stick branch. Negative x scale mirrors the sprite.
			if (spritePlayer.sprite.name == "shotLeft_5" && spritePlayerNameAnt != "shotLeft_5")
			{
				shotInstance = Instantiate (shot, new Vector3 (player.transform.position.x - 0.8f, player.transform.position.y - 0.4f, 0), Quaternion.identity) as GameObject;
				shotInstance.transform.localScale = new Vector3 (-0.5f, shotInstance.transform.localScale.y, shotInstance.transform.localScale.z);
				shotInstance.rigidbody2D.AddForce (-Vector3.right * 0.2f);
				
				inShot = true;
				Destroy(shotInstance, 1);
			}
		}


		// A CPU shot 0.25 to 0.5 right of the player sets 8, when the player is left of the CPU,
		// not in guardRight and not in jump frames 6–9. For example, player at 0 and shot at 0.3
		// give -0.3.
		if (CpuMovement.shotInstanceCPU != null)
		if (CpuMovement.shotInstanceCPU != null)
		if(!(player.transform.position.x - CpuMovement.shotInstanceCPU.transform.position.x <= -0.5f))
		if(!(player.transform.position.x - CpuMovement.shotInstanceCPU.transform.position.x >= -0.25f) && !(distance >= 0) && statusPlayer != "guardRight" && spritePlayer.sprite.name != "jumpLeft_6" && spritePlayer.sprite.name != "jumpLeft_7" && spritePlayer.sprite.name != "jumpLeft_8" && spritePlayer.sprite.name != "jumpLeft_9"
		    && spritePlayer.sprite.name != "jumpRight_6" && spritePlayer.sprite.name != "jumpRight_7" && spritePlayer.sprite.name != "jumpRight_8" && spritePlayer.sprite.name != "jumpRight_9")
			animator.SetInteger("Direction", 8);


		// Mirror case: the shot is 0.25 to 0.5 left of a player standing right of the CPU, who is
		// not in guardLeft.
		if (CpuMovement.shotInstanceCPU != null)
		if(!(player.transform.position.x - CpuMovement.shotInstanceCPU.transform.position.x >= 0.5f))
		if(!(player.transform.position.x - CpuMovement.shotInstanceCPU.transform.position.x <= 0.25f) && !(distance <= 0) && statusPlayer != "guardLeft" && spritePlayer.sprite.name != "jumpLeft_6" && spritePlayer.sprite.name != "jumpLeft_7" && spritePlayer.sprite.name != "jumpLeft_8" && spritePlayer.sprite.name != "jumpLeft_9"
		    && spritePlayer.sprite.name != "jumpRight_6" && spritePlayer.sprite.name != "jumpRight_7" && spritePlayer.sprite.name != "jumpRight_8" && spritePlayer.sprite.name != "jumpRight_9")
			animator.SetInteger("Direction", 8);


		// When the CPU reaches frame punchLeft_4 within 1.2 on the player's right, a player in
		// standRight or jumpRight gets 8. One in standLeft, guardLeft or jumpLeft gets 12.
		if(!(distance < -1.2f) && !(distance >= 0) && spriteCPU.sprite.name == "punchLeft_4")
		{
			if(statusPlayer == "standRight" || statusPlayer == "jumpRight")
				animator.SetInteger("Direction", 8);
			if(statusPlayer == "standLeft" || statusPlayer == "guardLeft" || statusPlayer == "jumpLeft")
				animator.SetInteger("Direction", 12);
		}
		
		else if(!(distance > 1.2f) && !(distance <= 0) && spriteCPU.sprite.name == "punchRight_4")
		{
			if(statusPlayer == "standRight" || statusPlayer == "guardRight" || statusPlayer == "jumpRight")
				animator.SetInteger("Direction", 12);
			if(statusPlayer == "standLeft" || statusPlayer == "jumpLeft")
				animator.SetInteger("Direction", 8);
		}

		// Through punch frames 0–6, Direction is held at 5 unless it already holds 8 or 9. Frame 7
		// then returns to idle 0 or 3.
		if (spritePlayer.sprite.name == "punchRight_0" || spritePlayer.sprite.name == "punchLeft_0" || spritePlayer.sprite.name == "punchRight_1" || spritePlayer.sprite.name == "punchLeft_1"
		    || spritePlayer.sprite.name == "punchRight_2" || spritePlayer.sprite.name == "punchLeft_2" || spritePlayer.sprite.name == "punchRight_3" || spritePlayer.sprite.name == "punchLeft_3"
		    || spritePlayer.sprite.name == "punchRight_4" || spritePlayer.sprite.name == "punchLeft_4" || spritePlayer.sprite.name == "punchRight_5" || spritePlayer.sprite.name == "punchLeft_5"
		    || spritePlayer.sprite.name == "punchRight_6" || spritePlayer.sprite.name == "punchLeft_6")
					if(animator.GetInteger("Direction") != 8 && animator.GetInteger("Direction") != 9)
							animator.SetInteger("Direction", 5);
	
		if (spritePlayer.sprite.name == "punchRight_7")
			animator.SetInteger("Direction", 0);
		
		if (spritePlayer.sprite.name == "punchLeft_7")
			animator.SetInteger("Direction", 3);


		// Damage frame 7 returns to the idle value for its side.
		if (spritePlayer.sprite.name == "damageRight_7")
			animator.SetInteger("Direction", 0);
		
		if (spritePlayer.sprite.name == "damageLeft_7")
			animator.SetInteger("Direction", 3);


		
		// While hit or KO and the bar is not negative, every frame drains 0.0008 plus a per-level
		// extra. In Fight that totals 0.0016 and in Fight5 0.0020; other scenes drain only 0.0008.
		if (statusPlayer == "damageLeft" || statusPlayer == "damageRight" || statusPlayer == "koRight" || statusPlayer == "koLeft")
		if (!(liveR.transform.localScale.x < 0))
		{
			if (Application.loadedLevelName == "Fight")
				liveR.transform.localScale -= new Vector3 (0.0008f, 0, 0);
			
			if (Application.loadedLevelName == "Fight2")
				liveR.transform.localScale -= new Vector3 (0.0009f, 0, 0);

			if (Application.loadedLevelName == "Fight3")
				liveR.transform.localScale -= new Vector3 (0.0010f, 0, 0);

			if (Application.loadedLevelName == "Fight4")
				liveR.transform.localScale -= new Vector3 (0.0011f, 0, 0);

			if (Application.loadedLevelName == "Fight5")
				liveR.transform.localScale -= new Vector3 (0.0012f, 0, 0);
			
			liveR.transform.localScale -= new Vector3 (0.0008f, 0, 0);
			// The frame the width crosses below 0 sets 200 and activates share. The check above
			// then stops any further drain.
			if (!(liveR.transform.localScale.x >= 0))
			{
				animator.SetInteger("Direction", 200);

				share.SetActive(true);
			}
		}

		// Guard frame 3 with an idle value switches Direction to 6.
		if (spritePlayer.sprite.name == "guardRight_3" && animator.GetInteger("Direction") == 0)
			animator.SetInteger("Direction", 6);

		if (spritePlayer.sprite.name == "guardLeft_3" && animator.GetInteger("Direction") == 3)
			animator.SetInteger("Direction", 6);

		
		// This stays last, so every check above compares against the previous frame's names.
		spritePlayerNameAnt = spritePlayer.sprite.name;
		spriteCPUNameAnt = spriteCPU.sprite.name;

	}
}
