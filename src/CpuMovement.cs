/*
 * Drives the computer-controlled fighter once per frame. Update times random voice lines and a
 * half-second decision tick, measures the horizontal gap to the player, swaps the CPU's edge
 * colliders, and calls brainIA. brainIA runs the decision, facing, movement, attack and defence
 * steps, which mostly write the CPU animator's "Status" integer; later steps overwrite earlier
 * ones in the same frame. It then drains the left life bar on damage or KO and, once it runs out,
 * adds a Pixel component to the camera that is pointed at a follow-up scene. Tuning differs per
 * scene, chosen by comparing Application.loadedLevelName with "Fight" to "Fight5".
 */
using UnityEngine;
using System;


[System.Serializable]
public class CpuMovement : MonoBehaviour {	
	


	public GameObject lose;
	public GameObject win;
	public GameObject shot;
	/// <summary>
	/// Prefab cloned for every CPU projectile in atacarIA; it needs a Rigidbody2D, because force is
	/// applied to each clone through rigidbody2D.
	/// </summary>
	public GameObject shot2;
	public GameObject shott;
	/// <summary>
	/// Receives the Pixel component when the round ends. Start does not look it up, so it must be
	/// assigned in the inspector.
	/// </summary>
	public Camera cam;

	/// <summary>
	/// Holds the most recently spawned CPU projectile. Each spawn overwrites it, and each clone is
	/// destroyed two seconds later, so the reference can outlive its object.
	/// </summary>
	public static GameObject shotInstanceCPU;
	
	/// <summary>
	/// Overwritten in Start by the object tagged "cpu"; every movement and distance calculation
	/// uses its transform.
	/// </summary>
	public GameObject cpu;
	
	public GameObject liveR;
	/// <summary>
	/// The x of liveL's localScale is the CPU's remaining life: brainIA lowers it on damage or KO
	/// and starts the win sequence once it drops below zero.
	/// </summary>
	public GameObject liveL;
	
	public GameObject attackBar;
	
	/// <summary>
	/// Sprite names from the previous frame, stored at the end of Update. atacarIA compares the CPU
	/// name with the current sprite so a projectile spawns only on the first frame a shot sprite
	/// appears.
	/// </summary>
	public static String spritePlayerNameAnt = "";
	public static String spriteCPUNameAnt = "";

	/// <summary>
	/// Compared against strings such as "standRight", "koLeft", "damageLeft", "jumpLeft" and
	/// "guardLeft"; this class only reads it.
	/// </summary>
	public static String statusCPU = "";
	
	public GameObject player;
	
	/// <summary>
	/// Static references filled in Start, so other classes can reach the player's and CPU's
	/// animators and sprite renderers without a lookup.
	/// </summary>
	public static Animator animator ;
	public static SpriteRenderer spritePlayer ;
	
	public static SpriteRenderer spriteCPU;
	public static Animator animatorCPU ;
	
	/// <summary>
	/// decisionTime is the time of the last decision tick and fraseTime the time of the last voice
	/// line; tomaDecision is true on the single frame of each tick.
	/// </summary>
	public  float decisionTime;
	public float fraseTime;
	public  bool tomaDecision;
	
	/// <summary>
	/// Behaviour flags rerolled on each decision tick. seguirPlayer and eludirPlayer are always set
	/// as opposites, atacarPlayer gates attacks, saltarPlayer allows one close-range jump, and
	/// saltarPlayer2 makes the CPU jump instead of walking.
	/// </summary>
	public bool seguirPlayer;
	public bool eludirPlayer;
	public bool atacarPlayer;
	public bool damagePlayer;
	public bool saltarPlayer;
	public bool saltarPlayer2;
	
	public bool inShot;
	public bool inShotCPU;
	/// <summary>
	/// Set to 1 in Start; moverseIA only walks or jumps the CPU while it equals 1.
	/// </summary>
	public int perfil;
	
	public int directionAnt;
	
	/// <summary>
	/// distance is player x minus CPU x, so a positive value means the player is to the right;
	/// distanceAbs is its size.
	/// </summary>
	public float distanceAbs;
	public float distance;
	
	public float timerAButton;
	public bool blockedAButton;
	
	
	
	/// <summary>
	/// Swapped by statusCPU: "standRight" enables col2 and disables col1, "standLeft" does the
	/// reverse; other statuses leave both as they are.
	/// </summary>
	public EdgeCollider2D col1;
	public EdgeCollider2D col2;

	/// <summary>
	/// Resets the flags and looks up the player, CPU, win and lose objects by tag before reading
	/// their components; if any tagged object is missing, the next line that uses it throws.
	/// Finally it puts the CPU animator in Status 0 and records the player's current sprite name.
	/// </summary>
	public void Start () {
		decisionTime = Time.time;
		tomaDecision = false;
		
		damagePlayer = false;
		
		atacarPlayer = false;
		
		saltarPlayer = false;
		saltarPlayer2 = false;
		
		blockedAButton = false;
		
		player = GameObject.FindGameObjectWithTag("Player");
		
		cpu = GameObject.FindGameObjectWithTag("cpu");
		
		lose = GameObject.FindGameObjectWithTag("lose");
		win = GameObject.FindGameObjectWithTag("win");
		// The win and lose markers stay hidden until the round ends; Win and brainIA only ever
		// turn on the win one.
		win.renderer.enabled = false;
		lose.renderer.enabled = false;


		
		animator = player.GetComponent("Animator") as Animator;			
		spritePlayer = player.GetComponent ("SpriteRenderer") as SpriteRenderer;
		
		
		animatorCPU = cpu.GetComponent("Animator") as Animator;
		
		spriteCPU = cpu.GetComponent("SpriteRenderer") as SpriteRenderer;
		

		animatorCPU.SetInteger("Status", 0);
		
		JoystickFight.positionLEFT.x = 0;
		JoystickFight.positionRIGHT.x = 0;
		
		
		spritePlayerNameAnt = spritePlayer.sprite.name;
		perfil = 1;
    }
	/// <summary>
	/// Holds Time.time when the CPU's life ran out. It stays 0 until then, which is why brainIA
	/// also checks for a nonzero value before its delayed transition.
	/// </summary>
	float timerDead;
	/// <summary>
	/// Ensures the Pixel component is added to the camera only once, whether Win or brainIA gets
	/// there first.
	/// </summary>
	bool done = false;
	
	/// <summary>
	/// While set, Win runs the whole win sequence at once on every frame.
	/// </summary>
	public bool autoWin;
	
	/// <summary>
	/// Shows the win marker, sets Status 99, stops following and restamps timerDead on every frame
	/// while autoWin is on. Because it also sets done, the two-second delayed transition in brainIA
	/// never runs afterwards.
	/// </summary>
	public void Win(){
		if ( autoWin ){
			win.renderer.enabled = true;
			animatorCPU.SetInteger("Status", 99);
					
			seguirPlayer = false;
			
			timerDead = Time.time;
			
			if ( done == false ){
				done = true;
				// The component is added by name and then fetched by type so its fields can be
				// set. Each fight scene maps to a different next scene name. The enabled
				// assignments are not inside the if statements, so the component is enabled for
				// any scene name.
				cam.gameObject.AddComponent("Pixel");
				
				Pixel pixelScript = cam.GetComponent<Pixel>();
				pixelScript.fadeOut = true;
				if ( Application.loadedLevelName == "Fight" ) pixelScript.level = "Episode1-LaSextaBis";
				if ( Application.loadedLevelName == "Fight2" ) pixelScript.level = "Episode2-CsMeetingBis";
				if ( Application.loadedLevelName == "Fight3" ) pixelScript.level = "Episode3-MoncloaBis";
				if ( Application.loadedLevelName == "Fight4" ) pixelScript.level = "Episode4-BotswanaBis";
					pixelScript.enabled = true;
				if ( Application.loadedLevelName == "Fight5" ) pixelScript.level = "Episode6-Fin";
					pixelScript.enabled = true;
			}
		}
	}
	
	/// <summary>
	/// The order is significant: decision and distance values must be fresh before brainIA reads
	/// them, and the sprite names are recorded only after brainIA so the next frame can detect
	/// changes.
	/// </summary>
	public void Update () {
		Win();	
		
		
		// Called every frame before any of the AI steps read status values.
		infoLibrary.getStatusFromFrame();
		
		// Plays a voice line once more than 7 seconds have passed since fraseTime. fraseTime
		// starts at 0, so the first line waits until 7 seconds of game time; in Fight2 only half
		// the ticks play one.
		if ( Time.time - fraseTime <= 7 ){
			//do notting :) 
		}else{
			Debug.Log("Time.time");
			Debug.Log(Time.time);
			Debug.Log("frasetime");
			Debug.Log(fraseTime);
			fraseTime = Time.time;
			if ( Application.loadedLevelName == "Fight" ) sonidoRamdomMaru();
			if ( Application.loadedLevelName == "Fight2" && UnityEngine.Random.value < 0.5f ) sonidoRamdomRivera();
			if ( Application.loadedLevelName == "Fight3" ) sonidoRamdomRajao(); 
			if ( Application.loadedLevelName == "Fight4" ) sonidoRamdomJuanka();
			if ( Application.loadedLevelName == "Fight5" ) sonidoRamdomFranco();
			
		}
		
		
		
		// Sets tomaDecision for one frame at a time. For example, with decisionTime 10.0, frames
		// at 10.3 read false, and a frame at 10.51 reads true and moves decisionTime to 10.51. The
		// gap is therefore at least 0.5 seconds and depends on frame timing.
		if ( Time.time - decisionTime <= 0.5f ){
			tomaDecision = false;
		}else{
			decisionTime = Time.time;
			tomaDecision = true;
		}
		
		distanceAbs = Mathf.Abs(player.transform.position.x - cpu.transform.position.x);
		distance = player.transform.position.x - cpu.transform.position.x;
		
		
		
		if ( statusCPU == "standRight" ){
			col2.enabled = true;
			col1.enabled = false;
		}
		if ( statusCPU == "standLeft" ){
			col2.enabled = false;
			col1.enabled = true;
		}
		
		
		// brainIA must run after the distances and colliders are updated, because every sub-step
		// reads distance or distanceAbs.
		brainIA();
		
		spritePlayerNameAnt = spritePlayer.sprite.name;
		spriteCPUNameAnt = spriteCPU.sprite.name;
		
    }
	
	/// <summary>
	/// Calls the sub-steps in a fixed order. Each may write Status, so the last write in a frame
	/// wins: defenderIA, which runs last, can override attacks chosen by atacarIA.
	/// </summary>
	public void brainIA(){
		
		
		tomarDecisionIA();
		
		girarHaciaPlayerIA();
		
		moverseIA();
		
		atacarIA();
		
		defenderIA();
		
		
		
		// During a KO the bar shrinks by 0.01 per frame. Once x goes negative, the win sequence
		// runs, and timerDead is restamped on every such frame, so the two-second delay counts
		// from the last one. Status is set to 0 and then 99 in the same frame, so 99 is the value
		// the animator ends with.
		if ( statusCPU == "koLeft" || statusCPU == "koRight" ){
			liveL.transform.localScale = (liveL.transform.localScale - new Vector3(0.01f,0,0));
			if ( liveL.transform.localScale.x >= 0 ){
				
			}else{
				win.renderer.enabled = true;
				animatorCPU.SetInteger("Status", 0);
					
					
				animatorCPU.SetInteger("Status", 99);
					
				seguirPlayer = false;
				
				timerDead = Time.time;
			}
		}
		
		// Damage drains the bar only while x is above zero, and the amount per frame drops with
		// each later scene. Starting from x = 1, Fight needs 250 damage frames at 0.004, while
		// Fight5 needs 1000 at 0.001. A fight sound also plays on each of those frames.
		if ( statusCPU == "damageLeft" || statusCPU == "damageRight" ){
			if ( liveL.transform.localScale.x <= 0 ){
				
			}else{
				sonidoRamdomPelea();
				if ( Application.loadedLevelName == "Fight" ) liveL.transform.localScale = (liveL.transform.localScale - new Vector3(0.004f,0,0));
				if ( Application.loadedLevelName == "Fight2" ) liveL.transform.localScale = (liveL.transform.localScale - new Vector3(0.003f,0,0));
				if ( Application.loadedLevelName == "Fight3" ) liveL.transform.localScale = (liveL.transform.localScale - new Vector3(0.002f,0,0));
				if ( Application.loadedLevelName == "Fight4" ) liveL.transform.localScale = (liveL.transform.localScale - new Vector3(0.002f,0,0));
				if ( Application.loadedLevelName == "Fight5" ) liveL.transform.localScale = (liveL.transform.localScale - new Vector3(0.001f,0,0));
				
				if ( liveL.transform.localScale.x >= 0 ){
				
				}else{
					win.renderer.enabled = true;
					animatorCPU.SetInteger("Status", 0);
					
					
					animatorCPU.SetInteger("Status", 99);
					
					seguirPlayer = false;
					
					timerDead = Time.time;
				}
			}
		}
		
		// Two seconds after timerDead was last stamped, the camera gets the Pixel component once.
		// The nonzero check keeps this from firing before any death, since timerDead starts at 0.
		if ( Time.time - timerDead <= 2 ){
			
		}else{	
			if ( done == false  && timerDead != 0 ){
				done = true;
				cam.gameObject.AddComponent("Pixel");
				
				Pixel pixelScript = cam.GetComponent<Pixel>();
				pixelScript.fadeOut = true;
				if ( Application.loadedLevelName == "Fight" ) pixelScript.level = "Episode1-LaSextaBis";
				if ( Application.loadedLevelName == "Fight2" ) pixelScript.level = "Episode2-CsMeetingBis";
				if ( Application.loadedLevelName == "Fight3" ) pixelScript.level = "Episode3-MoncloaBis";
				if ( Application.loadedLevelName == "Fight4" ) pixelScript.level = "Episode4-BotswanaBis";
					pixelScript.enabled = true;
				if ( Application.loadedLevelName == "Fight5" ) pixelScript.level = "Episode6-Fin";
					pixelScript.enabled = true;
			}
		}
		
	}
	
	/// <summary>
	/// Runs only on a decision tick and only for the five fight scenes; other scene names keep the
	/// previous flags. Each flag takes its own Random.value. For example, in Fight4 atacarPlayer
	/// becomes true when the draw exceeds 0.2, on about 80% of ticks, and in Fight5 saltarPlayer
	/// becomes true on about 60%.
	/// </summary>
	public void tomarDecisionIA(){
		if ( Application.loadedLevelName == "Fight" && tomaDecision == true ){
			// Random.value lies between 0 and 1, so this branch needs an exact 0; in Fight the CPU
			// practically always follows.
			if ( UnityEngine.Random.value <= 0.0f ) {
				seguirPlayer = false;
				eludirPlayer = true;
			}else{
				seguirPlayer = true;
				eludirPlayer = false;
			}
			
			
			if ( UnityEngine.Random.value <= 0.3f ) {
				atacarPlayer = false;
			}else{
				atacarPlayer = true;
			}
			
			if ( UnityEngine.Random.value <= 0.95f ) {
				saltarPlayer = false;
			}else{
				saltarPlayer = true;
			}
			
			if ( UnityEngine.Random.value <= 0.6f ) {
				saltarPlayer2 = false;
			}else{
				saltarPlayer2 = true;
			}
		}
		
		if ( Application.loadedLevelName == "Fight2" && tomaDecision == true ){
			if ( UnityEngine.Random.value <= 0.1f ) {
				seguirPlayer = false;
				eludirPlayer = true;
			}else{
				seguirPlayer = true;
				eludirPlayer = false;
			}
			
			if ( UnityEngine.Random.value <= 0.25f ) {
				atacarPlayer = false;
			}else{
				atacarPlayer = true;
			}
			
			if ( UnityEngine.Random.value <= 0.95f ) {
				saltarPlayer = false;
			}else{
				saltarPlayer = true;
			}
			
			if ( UnityEngine.Random.value <= 0.7f ) {
				saltarPlayer2 = false;
			}else{
				saltarPlayer2 = true;
			}
		}
		
		if ( Application.loadedLevelName == "Fight3" && tomaDecision == true ){
			if ( UnityEngine.Random.value <= 0.15f ) {
				seguirPlayer = false;
				eludirPlayer = true;
			}else{
				seguirPlayer = true;
				eludirPlayer = false;
			}
			
			if ( UnityEngine.Random.value <= 0.25f ) {
				atacarPlayer = false;
			}else{
				atacarPlayer = true;
			}
			
			if ( UnityEngine.Random.value <= 0.8f ) {
				saltarPlayer = false;
			}else{
				saltarPlayer = true;
			}

			if ( UnityEngine.Random.value <= 0.6f ) {
				saltarPlayer2 = false;
			}else{
				saltarPlayer2 = true;
			}
		}
		
		if ( Application.loadedLevelName == "Fight4" && tomaDecision == true ){
			if ( UnityEngine.Random.value <= 0.15f ) {
				seguirPlayer = false;
				eludirPlayer = true;
			}else{
				seguirPlayer = true;
				eludirPlayer = false;
			}

			if ( UnityEngine.Random.value <= 0.2f ) {
				atacarPlayer = false;
			}else{
				atacarPlayer = true;
			}

			if ( UnityEngine.Random.value <= 0.6f ) {
				saltarPlayer = false;
			}else{
				saltarPlayer = true;
			}

			if ( UnityEngine.Random.value <= 0.6f ) {
				saltarPlayer2 = false;
			}else{
				saltarPlayer2 = true;
			}
		}
		
		if ( Application.loadedLevelName == "Fight5" && tomaDecision == true ){
			if ( UnityEngine.Random.value <= 0.25f ) {
				seguirPlayer = false;
				eludirPlayer = true;
			}else{
				seguirPlayer = true;
				eludirPlayer = false;
			}

			if ( UnityEngine.Random.value <= 0.1f ) {
				atacarPlayer = false;
			}else{
				atacarPlayer = true;
			}

			if ( UnityEngine.Random.value <= 0.4f ) {
				saltarPlayer = false;
			}else{
				saltarPlayer = true;
			}

			if ( UnityEngine.Random.value <= 0.4f ) {
				saltarPlayer2 = false;
			}else{
				saltarPlayer2 = true;
			}
		}
	}
	
	
	
	/// <summary>
	/// Sets Status 2 when the player is to the right (distance &gt; 0) and 0 when the player is to
	/// the left, changing only from the opposite one of those two values. It also resets Status on
	/// the last jump frame.
	/// </summary>
	public void girarHaciaPlayerIA(){
		
		
		if ( animatorCPU.GetInteger("Status") == 0 &&  distance > 0 ){
			animatorCPU.SetInteger("Status", 2);
		}else if ( animatorCPU.GetInteger("Status") == 2 &&  distance < 0 ){
			animatorCPU.SetInteger("Status", 0);	
		}
		if ( spriteCPU.sprite.name == "jumpRight_12" && distance < 0 ){
			animatorCPU.SetInteger("Status", 0);
		}
		if ( spriteCPU.sprite.name == "jumpLeft_12" && distance > 0 ){
			animatorCPU.SetInteger("Status", 2);
		}
			
			
			
		
	}
	
	/// <summary>
	/// The last jump frames are forced back to Status 0 or 2 before the walk logic, so a finished
	/// jump re-enters the walking branches.
	/// </summary>
	public void moverseIA(){
		if ( spriteCPU.sprite.name == "jumpLeft_12") {
			animatorCPU.SetInteger("Status", 0);
		}
		if ( spriteCPU.sprite.name == "jumpRight_12" ) {
			animatorCPU.SetInteger("Status", 2);
		}
		
		
		// With Status 0 the CPU follows toward negative x. It walks 0.005 per frame while the gap
		// is more than 1.1. Beyond 2, a true saltarPlayer2 makes it jump (Status 11) instead.
		// Steps are not scaled by deltaTime: at 60 frames per second that is 0.3 units per second.
		if ( animatorCPU.GetInteger("Status") == 0 && perfil == 1){
			if ( seguirPlayer && distance < -1.1f ){
				if (distance < -2 ){
					if ( saltarPlayer2 == false ){
						cpu.transform.Translate(new Vector3(-0.005f,0,0));
						Debug.Log("hola");
					}else{
						animatorCPU.SetInteger("Status", 11);
					}
				}else{
					cpu.transform.Translate(new Vector3(-0.005f,0,0));
					
				}
					
			}else if ( eludirPlayer ){
					
				if ( saltarPlayer2 == false ){
					cpu.transform.Translate(new Vector3(0.005f,0,0));
				}else{
					animatorCPU.SetInteger("Status", 11);
				}		
				
			}
			
			// Jumps at close range unless the player is already in the matching jump, then clears
			// saltarPlayer so a single roll allows only one jump.
			if ( saltarPlayer && distanceAbs <= 1.1f && PlayerMovement.statusPlayer != "jumpLeft"){
				animatorCPU.SetInteger("Status", 11);
				saltarPlayer = false;
			}		
		}
		


		// Mirror of the Status 0 block for a player on the right: positive steps while following,
		// negative while eluding.
		if ( animatorCPU.GetInteger("Status") == 2 && perfil == 1){
			if ( seguirPlayer && distance > 1.1f ){
				if (distance > 2 ){
					if ( saltarPlayer2 == false ){
						cpu.transform.Translate(new Vector3(0.005f,0,0));
					}else{
						animatorCPU.SetInteger("Status", 11);
					}
				}else{
					cpu.transform.Translate(new Vector3(0.005f,0,0));
					
				}
				
			}else if ( eludirPlayer ){
				
				if ( saltarPlayer2 == false ){
					cpu.transform.Translate(new Vector3(-0.005f,0,0));
				}else{
					animatorCPU.SetInteger("Status", 11);
				}		
				
			}
			
			if ( saltarPlayer && distanceAbs <= 1.1f && PlayerMovement.statusPlayer != "jumpRight"){
				animatorCPU.SetInteger("Status", 11);
				saltarPlayer = false;
			}		
		}
		
		//JUMP FORWAR
		
		if ( distanceAbs <= 1.1f ) if ( spriteCPU.sprite.name == "jumpLeft_5" || spriteCPU.sprite.name == "jumpLeft_6" || spriteCPU.sprite.name == "jumpLeft_7" || spriteCPU.sprite.name == "jumpLeft_8" ) cpu.transform.Translate(new Vector3(-0.2f,0,0));
		// While the gap is at most 1.1, jump frames 5 to 8 push the CPU 0.2 per frame in the
		// jump's direction, which can carry it across the player.
		if ( distanceAbs <= 1.1f ) if ( spriteCPU.sprite.name == "jumpRight_5" || spriteCPU.sprite.name == "jumpRight_6" || spriteCPU.sprite.name == "jumpRight_7" || spriteCPU.sprite.name == "jumpRight_8" ) cpu.transform.Translate(new Vector3(0.2f,0,0));
		
		//JUMP BACK
		
		if ( seguirPlayer ){	
			// Far jumps (gap over 2) drift 0.02 per frame toward the player when following, or
			// away when eluding; this is four times the walking step.
			if ( statusCPU == "jumpLeft" && distance < -2 ){
				cpu.transform.Translate(new Vector3(-0.02f,0,0));
			}else if ( statusCPU == "jumpRight" && distance > 2 ){
				cpu.transform.Translate(new Vector3(0.02f,0,0));
			}
		}else if ( eludirPlayer ){
			if ( statusCPU == "jumpLeft" && distance < -2 ){
				cpu.transform.Translate(new Vector3(0.02f,0,0));
			}else if ( statusCPU == "jumpRight" && distance > 2 ){
				cpu.transform.Translate(new Vector3(-0.02f,0,0));
			}
			
		}
	}
	
	/// <summary>
	/// Reacts when the player stands or guards and the CPU shows an idle frame (standLeft_0 or
	/// standRight_0). Most draws only re-set the facing Status; otherwise, if atacarPlayer, it
	/// picks an attack by distance and plays a fight sound.
	/// </summary>
	public void atacarIA(){
		if ( PlayerMovement.statusPlayer == "standRight" || PlayerMovement.statusPlayer == "guardRight" ){
			if ( distance >= -1.1f && spriteCPU.sprite.name == "standLeft_0"){
				if ( UnityEngine.Random.value <= 0.8f ){
					animatorCPU.SetInteger("Status", 0);
				}else{
					if ( atacarPlayer ){
						Debug.Log("1");
						if ( distance <= 0 ){
							animatorCPU.SetInteger("Status", 5);	
						}else{
							animatorCPU.SetInteger("Status", 50);	
						}
						
						sonidoRamdomPelea();
					}
				}
				
				
			}else if ( distance <= 1.5f && spriteCPU.sprite.name == "standLeft_0" ){
				// This else-if is reached only after the first branch fails, so with standLeft_0
				// it covers every gap below -1.1. For example, at distance -3 in Fight, a draw
				// above 0.7 with atacarPlayer gives Status 13. The chance falls in later scenes,
				// down to 5% in Fight5.
				if ( Application.loadedLevelName == "Fight" ) if ( UnityEngine.Random.value <= 0.7f ){
					animatorCPU.SetInteger("Status", 0);
				}else{
					if ( atacarPlayer ){
						animatorCPU.SetInteger("Status", 13);	
						
					}
				}
				if ( Application.loadedLevelName == "Fight2" ) if ( UnityEngine.Random.value <= 0.8f ){
					animatorCPU.SetInteger("Status", 0);
				}else{
					if ( atacarPlayer ){
						animatorCPU.SetInteger("Status", 13);	
						
					}
				}
				if ( Application.loadedLevelName == "Fight3" ) if ( UnityEngine.Random.value <= 0.9f ){
					animatorCPU.SetInteger("Status", 0);
				}else{
					if ( atacarPlayer ){
						animatorCPU.SetInteger("Status", 13);	
						
					}
				}
				if ( Application.loadedLevelName == "Fight4" ) if ( UnityEngine.Random.value <= 0.9f ){
					animatorCPU.SetInteger("Status", 0);
				}else{
					if ( atacarPlayer ){
						animatorCPU.SetInteger("Status", 13);	
						
					}
				}
				if ( Application.loadedLevelName == "Fight5" ) if ( UnityEngine.Random.value <= 0.95f ){
					animatorCPU.SetInteger("Status", 0);
				}else{
					if ( atacarPlayer ){
						animatorCPU.SetInteger("Status", 13);	
						
					}
				}
				
				
			}else if ( distance <= 1.1f && distance > 0 && spriteCPU.sprite.name == "standRight_0"){
				if ( UnityEngine.Random.value <= 0.8f ){
					animatorCPU.SetInteger("Status", 2);
				}else{
					if ( atacarPlayer ){
						Debug.Log("2");
						animatorCPU.SetInteger("Status", 5);	
						sonidoRamdomPelea();
					}
				}
				
			}
			
			// The last punch or shot frame hands the animator back to Status 0.
			if ( spriteCPU.sprite.name == "punchLeft_7" || spriteCPU.sprite.name == "shotLeft_8" ){
				animatorCPU.SetInteger("Status", 0);
			}
		}
		if ( PlayerMovement.statusPlayer == "standLeft" || PlayerMovement.statusPlayer == "guardLeft" ){
			if ( distance <= 1.1f && spriteCPU.sprite.name == "standRight_0"){
				if ( UnityEngine.Random.value <= 0.8f ){
					animatorCPU.SetInteger("Status", 2);
				}else{
					if ( atacarPlayer ){
						Debug.Log("3");
						if ( distance <= 0 ){
							animatorCPU.SetInteger("Status", 5);	
						}else{
							animatorCPU.SetInteger("Status", 50);	
						}
						sonidoRamdomPelea();
					}
				}
				
				
			}else if ( distance <= 1.5f && spriteCPU.sprite.name == "standRight_0" ){
				if ( Application.loadedLevelName == "Fight" ) if ( UnityEngine.Random.value <= 0.7f ){
					animatorCPU.SetInteger("Status", 0);
				}else{
					if ( atacarPlayer ){
						animatorCPU.SetInteger("Status", 13);	
						
					}
				}
				if ( Application.loadedLevelName == "Fight2" ) if ( UnityEngine.Random.value <= 0.8f ){
					animatorCPU.SetInteger("Status", 0);
				}else{
					if ( atacarPlayer ){
						animatorCPU.SetInteger("Status", 13);	
						
					}
				}
				if ( Application.loadedLevelName == "Fight3" ) if ( UnityEngine.Random.value <= 0.9f ){
					animatorCPU.SetInteger("Status", 0);
				}else{
					if ( atacarPlayer ){
						animatorCPU.SetInteger("Status", 13);	
						
					}
				}
				if ( Application.loadedLevelName == "Fight4" ) if ( UnityEngine.Random.value <= 0.9f ){
					animatorCPU.SetInteger("Status", 0);
				}else{
					if ( atacarPlayer ){
						animatorCPU.SetInteger("Status", 13);	
						
					}
				}
				if ( Application.loadedLevelName == "Fight5" ) if ( UnityEngine.Random.value <= 0.95f ){
					animatorCPU.SetInteger("Status", 0);
				}else{
					if ( atacarPlayer ){
						animatorCPU.SetInteger("Status", 13);	
						
					}
				}
				
				
			}else if ( distance >= -1.1f && distance < 0 && spriteCPU.sprite.name == "standLeft_0"){
				if ( UnityEngine.Random.value <= 0.8f ){
					animatorCPU.SetInteger("Status", 0);
				}else{
					if ( atacarPlayer ){
						sonidoRamdomPelea();
						animatorCPU.SetInteger("Status", 5);
						Debug.Log("4");
					}
				}
				
			}
			
			if ( spriteCPU.sprite.name == "punchRight_7" || spriteCPU.sprite.name == "shotRight_8" ){
				animatorCPU.SetInteger("Status", 2);
			}
		}
		// Spawns the projectile only on the first frame of shotLeft_6, thanks to the previous-name
		// check: 0.8 left of and 0.5 below the CPU, pushed toward negative x and destroyed after 2
		// seconds. In Fight5 the clone's x scale is negated to mirror it.
		if ( spriteCPU.sprite.name == "shotLeft_6" && spriteCPUNameAnt != "shotLeft_6" ){
			shotInstanceCPU = Instantiate(shot2, new Vector3(cpu.transform.position.x - 0.8f, cpu.transform.position.y - 0.5f, 0), Quaternion.identity) as GameObject;
			Debug.Log(spriteCPU.sprite.name);
			Debug.Log (spriteCPUNameAnt);
			if ( Application.loadedLevelName == "Fight5" ){
				var scale = shotInstanceCPU.transform.localScale;
				scale.x *= -1;
				shotInstanceCPU.transform.localScale = scale;
			}
			
			shotInstanceCPU.rigidbody2D.AddForce(-Vector3.right*0.2f);
			inShot = true;
			sonidoRamdomPelea();
			// In Fight3 this stops audio3 and plays clip 8 right after sonidoRamdomPelea started a
			// clip on the same source, so the random fight sound is replaced.
			if ( Application.loadedLevelName == "Fight3" ) {
				SoundManager.audio3.Stop() ; SoundManager.audio3.clip = (SoundManager.myClips[8] as UnityEngine.AudioClip); SoundManager.audio3.Play() ; 
			}
			Destroy(shotInstanceCPU, 2);
		}
		// A second projectile spawns on frame 9 of the same shot animation, with the same offset,
		// force and lifetime.
		if ( spriteCPU.sprite.name == "shotLeft_9" && spriteCPUNameAnt != "shotLeft_9" ){
			shotInstanceCPU = Instantiate(shot2, new Vector3(cpu.transform.position.x - 0.8f, cpu.transform.position.y - 0.5f, 0), Quaternion.identity) as GameObject;
			if ( Application.loadedLevelName == "Fight5" ){
				var scale = shotInstanceCPU.transform.localScale;
				scale.x *= -1;
				shotInstanceCPU.transform.localScale = scale;
			}
			shotInstanceCPU.rigidbody2D.AddForce(-Vector3.right*0.2f);
			inShot = true;
			Destroy(shotInstanceCPU, 2);
		}
		
		if ( spriteCPU.sprite.name == "shotRight_6" && spriteCPUNameAnt != "shotRight_6" ){
			shotInstanceCPU = Instantiate(shot2, new Vector3(cpu.transform.position.x + 0.8f, cpu.transform.position.y - 0.5f, 0), Quaternion.identity) as GameObject;
			if ( Application.loadedLevelName == "Fight3" ) {
				SoundManager.audio3.Stop() ; SoundManager.audio3.clip = (SoundManager.myClips[8] as UnityEngine.AudioClip); SoundManager.audio3.Play() ; 
			}
			// -Vector3.left equals Vector3.right, so right-facing shots are pushed toward positive
			// x.
			shotInstanceCPU.rigidbody2D.AddForce(-Vector3.left*0.2f);
			inShot = true;
			Destroy(shotInstanceCPU, 2);
		}
		if ( spriteCPU.sprite.name == "shotRight_9" && spriteCPUNameAnt != "shotRight_9" ){
			shotInstanceCPU = Instantiate(shot2, new Vector3(cpu.transform.position.x + 0.8f, cpu.transform.position.y - 0.5f, 0), Quaternion.identity) as GameObject;
			shotInstanceCPU.rigidbody2D.AddForce(-Vector3.left*0.2f);
			inShot = true;
			Destroy(shotInstanceCPU, 2);
		}
		
		// && binds tighter than ||, so this reads as (left guard or damage end frame and player
		// "standRight") or (right end frame and player "standLeft"). Within 1.1 units, that case
		// sets Status 15.
		if ( (spriteCPU.sprite.name == "guardLeft_7" || spriteCPU.sprite.name == "damageLeft_9") && PlayerMovement.statusPlayer == "standRight" 
			|| (spriteCPU.sprite.name == "guardRight_7" || spriteCPU.sprite.name == "damageRight_9") && PlayerMovement.statusPlayer == "standLeft"){
			
			if ( distanceAbs <= 1.1f ){
				animatorCPU.SetInteger("Status", 15);
			}
		}

	}
	
	/// <summary>
	/// Runs last in brainIA, so its Status writes override those of earlier steps. It first answers
	/// a player punch (player Direction 5, CPU in the matching Status 0 or 2, gap under 1.2) with
	/// Status 1 or 6. Status 1 is chosen half the time in Fight and only 20% in Fight5.
	/// </summary>
	public void defenderIA(){
		if ( PlayerMovement.statusPlayer == "punchRight" && PlayerMovement.animator.GetInteger("Direction") == 5 && animatorCPU.GetInteger("Status") == 0 || PlayerMovement.statusPlayer == "punchLeft" && PlayerMovement.animator.GetInteger("Direction") == 5 && animatorCPU.GetInteger("Status") == 2 ){
			if ( distanceAbs < 1.2f ){	
				if ( Application.loadedLevelName == "Fight" ) if ( UnityEngine.Random.value > 0.5f ){
					animatorCPU.SetInteger("Status", 1);
				}else{
                    animatorCPU.SetInteger("Status", 6);
                }
				if ( Application.loadedLevelName == "Fight2" ) if ( UnityEngine.Random.value > 0.5f ){
					animatorCPU.SetInteger("Status", 1);
				}else{
                    animatorCPU.SetInteger("Status", 6);
                }
				if ( Application.loadedLevelName == "Fight3" ) if ( UnityEngine.Random.value > 0.6f ){
					animatorCPU.SetInteger("Status", 1);
				}else{
                    animatorCPU.SetInteger("Status", 6);
                }
				if ( Application.loadedLevelName == "Fight4" ) if ( UnityEngine.Random.value > 0.7f ){
					animatorCPU.SetInteger("Status", 1);
				}else{
                    animatorCPU.SetInteger("Status", 6);
                }
				if ( Application.loadedLevelName == "Fight5" ) if ( UnityEngine.Random.value > 0.8f ){
					animatorCPU.SetInteger("Status", 1);
				}else{
                    animatorCPU.SetInteger("Status", 6);
                }
			}
		}
		// Frame 4 of a guard branches to Status 6 or 7 each frame it is shown, with Status 6
		// growing more likely in later scenes.
		if ( spriteCPU.sprite.name == "guardLeft_4" || spriteCPU.sprite.name == "guardRight_4") {
			if ( Application.loadedLevelName == "Fight" ) if ( UnityEngine.Random.value > 0.5f ){
				animatorCPU.SetInteger("Status", 6);
				
			}else{
                animatorCPU.SetInteger("Status", 7);
            }
			if ( Application.loadedLevelName == "Fight2" ) if ( UnityEngine.Random.value > 0.5f ){
				animatorCPU.SetInteger("Status", 6);
				
			}else{
                animatorCPU.SetInteger("Status", 7);
            }
			if ( Application.loadedLevelName == "Fight3" ) if ( UnityEngine.Random.value > 0.4f ){
				animatorCPU.SetInteger("Status", 6);
				
			}else{
                animatorCPU.SetInteger("Status", 7);
            }
			if ( Application.loadedLevelName == "Fight4" ) if ( UnityEngine.Random.value > 0.3f ){
				animatorCPU.SetInteger("Status", 6);
				
			}else{
                animatorCPU.SetInteger("Status", 7);
            }
			if ( Application.loadedLevelName == "Fight5" ) if ( UnityEngine.Random.value > 0.3f ){
				animatorCPU.SetInteger("Status", 6);
				
			}else{
                animatorCPU.SetInteger("Status", 7);
            }
				
		}
		
		// Final guard, damage and KO frames return the animator to Status 0 or 2, so those
		// animations do not loop.
		if ( spriteCPU.sprite.name == "guardLeft_7" ){
			animatorCPU.SetInteger("Status", 0);
		}
		if ( spriteCPU.sprite.name == "guardRight_7" ){
			animatorCPU.SetInteger("Status", 2);
		}
		
		if ( spriteCPU.sprite.name == "damageLeft_9" || spriteCPU.sprite.name == "JuankaKOLeft_10" ){
			animatorCPU.SetInteger("Status", 0);
		}
		if ( spriteCPU.sprite.name == "damageRight_9" || spriteCPU.sprite.name == "JuankaKORight_10" ){
			animatorCPU.SetInteger("Status", 2);
		}
		
		//tests
		if ( distance < 0) {
			if ( PlayerMovement.shotInstance != null  ) if ( cpu.transform.position.x - PlayerMovement.shotInstance.transform.position.x  < 1.2f ) if ( cpu.transform.position.x - PlayerMovement.shotInstance.transform.position.x  > 0 ) if ( cpu.transform.position.x - player.transform.position.x > 2 ) if ( UnityEngine.Random.value > 0.5f ){
				animatorCPU.SetInteger("Status", 1);	
			}else{
                animatorCPU.SetInteger("Status", 11);
            }else if ( UnityEngine.Random.value > 0.5f ) {
                animatorCPU.SetInteger("Status", 1);
            } else {
                animatorCPU.SetInteger("Status", 6);
            }
		}else{
			if ( PlayerMovement.shotInstance != null ) Debug.Log(cpu.transform.position.x - PlayerMovement.shotInstance.transform.position.x);
			// Mirror for a player on the right: the window runs from 1.2 to the right to 0.5 to
			// the left of the CPU. A player more than 2 away gives 1 or 11, a closer one gives 1
			// or 6, with per-scene odds.
			if ( PlayerMovement.shotInstance != null  )if ( cpu.transform.position.x - PlayerMovement.shotInstance.transform.position.x  > -1.2f ) if ( cpu.transform.position.x - PlayerMovement.shotInstance.transform.position.x  < 0.5f ){ 
				Debug.Log("1");
				if ( cpu.transform.position.x - player.transform.position.x < -2 ){
					Debug.Log("2");
					if ( Application.loadedLevelName == "Fight" ) if ( UnityEngine.Random.value > 0.5f ){
						animatorCPU.SetInteger("Status", 1);	
					}else{
                        animatorCPU.SetInteger("Status", 11);
                    }
					if ( Application.loadedLevelName == "Fight2" ) if ( UnityEngine.Random.value > 0.5f ){
						animatorCPU.SetInteger("Status", 1);	
					}else{
                        animatorCPU.SetInteger("Status", 11);
                    }
					if ( Application.loadedLevelName == "Fight3" ) if ( UnityEngine.Random.value > 0.5f ){
						animatorCPU.SetInteger("Status", 1);	
					}else{
                        animatorCPU.SetInteger("Status", 11);
                    }
					if ( Application.loadedLevelName == "Fight4" ) if ( UnityEngine.Random.value > 0.6f ){
						animatorCPU.SetInteger("Status", 1);	
					}else{
                        animatorCPU.SetInteger("Status", 11);
                    }
					if ( Application.loadedLevelName == "Fight5" ) if ( UnityEngine.Random.value > 0.7f ){
						animatorCPU.SetInteger("Status", 1);	
					}else{
                        animatorCPU.SetInteger("Status", 11);
                    }
				}else{
					Debug.Log("3");
					if ( Application.loadedLevelName == "Fight" ) if ( UnityEngine.Random.value > 0.5f ){
						animatorCPU.SetInteger("Status", 1);	
					}else{
                        animatorCPU.SetInteger("Status", 6);
                    }
					if ( Application.loadedLevelName == "Fight2" ) if ( UnityEngine.Random.value > 0.5f ){
						animatorCPU.SetInteger("Status", 1);	
					}else{
                        animatorCPU.SetInteger("Status", 6);
                    }
					if ( Application.loadedLevelName == "Fight3" ) if ( UnityEngine.Random.value > 0.6f ){
						animatorCPU.SetInteger("Status", 1);	
					}else{
                        animatorCPU.SetInteger("Status", 6);
                    }
					if ( Application.loadedLevelName == "Fight4" ) if ( UnityEngine.Random.value > 0.7f ){
						animatorCPU.SetInteger("Status", 1);	
					}else{
                        animatorCPU.SetInteger("Status", 6);
                    }
					if ( Application.loadedLevelName == "Fight5" ) if ( UnityEngine.Random.value > 0.8f ){
						animatorCPU.SetInteger("Status", 1);	
					}else{
                        animatorCPU.SetInteger("Status", 6);
                    }
				}
			}
		}
		
		if ( spriteCPU.sprite.name == "jumpLeft_12" ) {
			animatorCPU.SetInteger("Status", 0);
		}
		if ( spriteCPU.sprite.name == "jumpRight_12" ) {
			animatorCPU.SetInteger("Status", 2);
		}
		
		
		// At jump frame 7, a player shot less than 0.5 to the CPU's right sets Status 70.
		// Random.value above 0 fails only on an exact 0, so this practically always fires; the
		// right jump checks the same window on the other side.
		if ( spriteCPU.sprite.name == "jumpLeft_7" && PlayerMovement.shotInstance != null ) {
			if ( cpu.transform.position.x - PlayerMovement.shotInstance.transform.position.x > -0.5f ){
				if ( cpu.transform.position.x - PlayerMovement.shotInstance.transform.position.x < 0 ){
					if ( UnityEngine.Random.value > 0.0f ){
						animatorCPU.SetInteger("Status", 70);	
					}
				}
			}
		}
		
		if ( spriteCPU.sprite.name == "jumpRight_7" && PlayerMovement.shotInstance != null ) {
			
			if ( cpu.transform.position.x - PlayerMovement.shotInstance.transform.position.x < 0.5f ) {
				if ( cpu.transform.position.x - PlayerMovement.shotInstance.transform.position.x > 0 ){
					if ( UnityEngine.Random.value > 0.0f ){
						animatorCPU.SetInteger("Status", 70);
					}
				}
			}
		}
		
		
		// When the player's sprite is on an attack's first frame and the CPU is not guarding
		// within 1.2 units, Status 10 overrides whatever this frame chose before.
		if (PlayerMovement.spritePlayer.sprite.name == "attackLeft_0" || PlayerMovement.spritePlayer.sprite.name == "attackRight_0") {
			if ( statusCPU != "guardRight" && statusCPU !=  "guardLeft" ){
				if ( distanceAbs < 1.2f ){
					animatorCPU.SetInteger("Status", 10);
				}
			}
		}
		
		
		// Both KO end frames reset to Status 0, whichever side the CPU faces.
		if ( spriteCPU.sprite.name == "koLeft_4" ){
			animatorCPU.SetInteger("Status", 0);
		}
		
		if ( spriteCPU.sprite.name == "koRight_4" ){
			animatorCPU.SetInteger("Status", 0);
		}
		
	}
	/// <summary>
	/// Plays a fight sound from one draw. Below 0.1 it plays clip 22 (10%), then clips 18, 19, 20
	/// and 21 get 20% each, and a draw of 0.9 or more plays nothing, leaving the current audio3
	/// clip alone. Stop comes before the clip swap so the source restarts with the new clip.
	/// </summary>
	public void sonidoRamdomPelea(){
		var num = UnityEngine.Random.value;
			if ( num < 0.1f){
				SoundManager.audio3.Stop() ; SoundManager.audio3.clip = (SoundManager.myClips[22] as UnityEngine.AudioClip); SoundManager.audio3.Play() ; 
			}else if ( num < 0.3f ){
				SoundManager.audio3.Stop() ; SoundManager.audio3.clip = (SoundManager.myClips[18] as UnityEngine.AudioClip); SoundManager.audio3.Play() ;
			}else if ( num < 0.5f ){
				SoundManager.audio3.Stop() ; SoundManager.audio3.clip = (SoundManager.myClips[19] as UnityEngine.AudioClip); SoundManager.audio3.Play() ;
			}else if ( num < 0.7f ){
				SoundManager.audio3.Stop() ; SoundManager.audio3.clip = (SoundManager.myClips[20] as UnityEngine.AudioClip); SoundManager.audio3.Play() ;
			}else if ( num < 0.9f ){
				SoundManager.audio3.Stop() ; SoundManager.audio3.clip = (SoundManager.myClips[21] as UnityEngine.AudioClip); SoundManager.audio3.Play() ; 
			}
	}
	/// <summary>
	/// Same banding as sonidoRamdomPelea on audio4 with clips 1, 3, 9, 11 and 21; draws of 0.9 or
	/// more play nothing.
	/// </summary>
	public void sonidoRamdomMaru(){
			var num = UnityEngine.Random.value;
			SoundManager.audio4.volume = 10;
			if ( num < 0.1f){
				SoundManager.audio4.Stop() ; SoundManager.audio4.clip = (SoundManager.myClips[1] as UnityEngine.AudioClip); SoundManager.audio4.Play() ; 
			}else if ( num < 0.3f ){
				SoundManager.audio4.Stop() ; SoundManager.audio4.clip = (SoundManager.myClips[3] as UnityEngine.AudioClip); SoundManager.audio4.Play() ;
			}else if ( num < 0.5f ){
				SoundManager.audio4.Stop() ; SoundManager.audio4.clip = (SoundManager.myClips[9] as UnityEngine.AudioClip); SoundManager.audio4.Play() ;
			}else if ( num < 0.7f ){
				SoundManager.audio4.Stop() ; SoundManager.audio4.clip = (SoundManager.myClips[11] as UnityEngine.AudioClip); SoundManager.audio4.Play() ;
			}else if ( num < 0.9f ){
				SoundManager.audio4.Stop() ; SoundManager.audio4.clip = (SoundManager.myClips[21] as UnityEngine.AudioClip); SoundManager.audio4.Play() ; 
			}
	}
	
	/// <summary>
	/// Always plays clip 16; the variation comes from Update calling it on only about half the
	/// voice ticks.
	/// </summary>
	public void sonidoRamdomRivera(){
			var num = UnityEngine.Random.value;
			SoundManager.audio4.volume = 10;
				SoundManager.audio4.Stop() ; SoundManager.audio4.clip = (SoundManager.myClips[16] as UnityEngine.AudioClip); SoundManager.audio4.Play() ; 
	}
	
	/// <summary>
	/// Three bands of 30%, 30% and 40% for clips 5, 13 and 30, so a clip always plays.
	/// </summary>
	public void sonidoRamdomRajao(){
			var num = UnityEngine.Random.value;
			SoundManager.audio4.volume = 10;
			if ( num < 0.3f){
				SoundManager.audio4.Stop() ; SoundManager.audio4.clip = (SoundManager.myClips[5] as UnityEngine.AudioClip); SoundManager.audio4.Play() ; 
			}else if ( num < 0.6f ){
				SoundManager.audio4.Stop() ; SoundManager.audio4.clip = (SoundManager.myClips[13] as UnityEngine.AudioClip); SoundManager.audio4.Play() ;
			}else {
				SoundManager.audio4.Stop() ; SoundManager.audio4.clip = (SoundManager.myClips[30] as UnityEngine.AudioClip); SoundManager.audio4.Play() ;
			}
	}
	
	/// <summary>
	/// Always plays clip 26 on audio4.
	/// </summary>
	public void sonidoRamdomJuanka(){
			var num = UnityEngine.Random.value;
			SoundManager.audio4.volume = 10;
				SoundManager.audio4.Stop() ; SoundManager.audio4.clip = (SoundManager.myClips[26] as UnityEngine.AudioClip); SoundManager.audio4.Play() ; 
	}
	
	/// <summary>
	/// The first two bands both use clip 32, giving it 30%; clips 33, 34 and 35 get 20% each, and
	/// draws of 0.9 or more play nothing.
	/// </summary>
	public void sonidoRamdomFranco(){
			var num = UnityEngine.Random.value;
			SoundManager.audio4.volume = 10;
			if ( num < 0.1f){
				SoundManager.audio4.Stop() ; SoundManager.audio4.clip = (SoundManager.myClips[32] as UnityEngine.AudioClip); SoundManager.audio4.Play() ; 
			}else if ( num < 0.3f ){
				SoundManager.audio4.Stop() ; SoundManager.audio4.clip = (SoundManager.myClips[32] as UnityEngine.AudioClip); SoundManager.audio4.Play() ;
			}else if ( num < 0.5f ){
				SoundManager.audio4.Stop() ; SoundManager.audio4.clip = (SoundManager.myClips[33] as UnityEngine.AudioClip); SoundManager.audio4.Play() ;
			}else if ( num < 0.7f ){
				SoundManager.audio4.Stop() ; SoundManager.audio4.clip = (SoundManager.myClips[34] as UnityEngine.AudioClip); SoundManager.audio4.Play() ;
			}else if ( num < 0.9f ){
				SoundManager.audio4.Stop() ; SoundManager.audio4.clip = (SoundManager.myClips[35] as UnityEngine.AudioClip); SoundManager.audio4.Play() ; 
			}
	}
}
