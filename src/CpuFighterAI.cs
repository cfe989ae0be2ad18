using UnityEngine;

/// <summary>
/// This script controls the CPU's IA, is similar to PlayerMovement script.
/// In some instances, we use "Status" term for the animator transitions.
/// </summary>

[System.Serializable] //This is a script you can display in the inspector!
public class CpuFighterAI : MonoBehaviour {
    /// <summary>
    /// These references are looked up again by tag in Start, so values set in the inspector are
    /// replaced.
    /// </summary>
    public GameObject lose; //Reference to the lose text.
    public GameObject win; //Reference to the win text.
    public GameObject shot; //Reference to the CPU's shot prefab gameobject.
    public GameObject shot2; //Reference to the player's shot prefab 2 gameobject.
    public GameObject shott; //Reference to the player's shot prefab 3 gameobject.
    public Camera cam; //Reference to the main camera.
    public static GameObject shotInstanceCPU; //This variable is instance CPU's shot.
    public GameObject cpu; //Reference to the CPU's gameobject.
    public GameObject liveR; //Reference to the CPU's live GUI.
    public GameObject liveL; //Reference to the player's live GUI.
    public GameObject attackBar; //Reference to the player's attack bar GUI.
    public static string spritePlayerNameAnt; //This is used to set a previous frame and conditionate others frame made in the script. For example: "PunchRight_1" and not "PunchRight_7" changed to "KORight_1".
    public static string spriteCPUNameAnt; //Previous CPU's frame name for use it.
    public static string statusCPU; //They are going to define the CPU's animator transitions.
    public GameObject player; //Reference to the player's gameobject.
    public static Animator animator; //Reference to the player's animator.
    public static SpriteRenderer spritePlayer; //Reference to the player's animator renderer.
    public static SpriteRenderer spriteCPU; //Reference to the CPU's animator renderer.
    public static Animator animatorCPU; //Reference to the CPU's animator.
    public float decisionTime; //The CPU's make a decision every x time.
    public bool tomaDecision; //The CPU's big decision every x  seconds.
    public bool seguirPlayer; //The CPU follow the player.
    public bool eludirPlayer; //The CPU avoid the player.
    public bool atacarPlayer; //The CPU attack the player.
    public bool damagePlayer; //The player issuing damage.
    public bool saltarPlayer; //The CPU are jumping in according to the position of the player.
    public bool saltarPlayer2; //The CPU are jumping but not following the player.
    public bool inShot; //True if the player's shot are in contact with others colliders and de-active shot without de-active others colliders in your scene.
    public bool inShotCPU; //True if the CPU's shot are in contact with others colliders and de-active shot without de-active others colliders in your scene.
    public int perfil; //It is used for assing the CPU character's fight style.
    public int directionAnt; //Previous animator direction.
    public float distanceAbs; //Absolute distance between CPU and player. Note: we use the space x.
    public float distance; //Distance between CPU and player. Note: we use the space x.
    public float timerAButton; //Timer: for A Button in this script (perhaps we use it in the future).
    public bool blockedAButton; //True if A button is blocked by the player.
    public EdgeCollider2D col1; //CPU's collider for left side.
    public EdgeCollider2D col2; //CPU's collider for left side.
    private float timerDead; //Timer: when the enemy is killed the script start to charge this value.
    private bool done; //True if the right script are loadeds this is used for use it when the enemy is killed.
	/// <summary>
    /// Start is called before the first frame update.
    /// </summary>
    void Start () {
        //We provide some values for some variables
        decisionTime = Time.time;
        // Start resets the decision and jump flags so the CPU neither follows, attacks nor jumps
        // until the first decision after half a second.
        tomaDecision = false;
        damagePlayer = false;
        atacarPlayer = false;
        saltarPlayer = false;
        saltarPlayer2 = false;
        blockedAButton = false;
        //We use tags for define some characters in our 3d/2d pixel enviroment e.g: player, cpu enemy(s), HUD win, HUD lose, back ground, etc.
        player = GameObject.FindGameObjectWithTag("Player");
        // FindGameObjectWithTag returns null when no object has the tag, so each of these tags
        // must exist in the scene or the lines below throw.
        cpu = GameObject.FindGameObjectWithTag("cpu");
        lose = GameObject.FindGameObjectWithTag("lose");
        win = GameObject.FindGameObjectWithTag("win");
        //we deactive the HUD win or lose.
        win.renderer.enabled = false;
        lose.renderer.enabled = false;
        //we look for components.
        animator = player.GetComponent("Animator") as Animator;
        spritePlayer = player.GetComponent("SpriteRenderer") as SpriteRenderer;
        animatorCPU = cpu.GetComponent("Animator") as Animator;
        spriteCPU = cpu.GetComponent("SpriteRenderer") as SpriteRenderer;
        // Status starts at 0, the value girarHaciaPlayerIA and moverseIA test first.
        animatorCPU.SetInteger("Status",0);
        //We stop the Joystick's function (for mobile version only) for avoid problems in mechanics.
        JoystickFight.positionLEFT.x = 0;
        JoystickFight.positionRIGHT.x = 0;
        //Some gameobjects sprites for conditionate IA specifics: e.g attack special001 or punch.
        spritePlayerNameAnt = spritePlayer.sprite.name;
        //This is the function for make sure to set perfil's style in the appropiate character.
        //Please watch I.A scripts for future proyects!
        //This can be used for set differents kind of character's fights.
        //1 CPU for only one player CPU(jumb and follow, defend and attack)
        //2 CPU for one player and others CPU's (collaborative attack)
        //3 CPU for unique character cpu (only random and attack) or for second player who play with other.
        //4 CPU for unique character cpu (attack and block for user control )
        //5 CPU for unique character cpu (offense, only attack)
        //
        //Some fights are open for new mechanics in your game's of 3d/2d pixel enviroment!
        perfil = 1;
	}

    /// <summary>
    /// Update is called every frame, if the MonoBehaviour is enabled.
    /// </summary>
    void Update () {
        //This is to use status from any frame toward the variable "statusCPU"
        infoLibrary.getStatusFromFrame();
        //Time for take decisions in the CPU
        if (!((Time.time - decisionTime) <= 0.5f)) { //Note: remember that is possible change time as you want. Depend of the range time the cpu make a new decision it can be modified!
            // A decision is taken only when more than 0.5 seconds have passed, e.g. at 0.51 s but
            // not at 0.5 s. tomaDecision is then true for that single frame only.
            decisionTime = Time.time;
            tomaDecision = true;
        } else {
            tomaDecision = false;
        }
        //Take distance between CPU and player.
        distanceAbs = Mathf.Abs(player.transform.position.x-cpu.transform.position.x);
        distance = (player.transform.position.x-cpu.transform.position.x);
        //CPU colliders for make sure in avoid the player's hits are siting on rigidbody and also for take cover sometimes.
        if (statusCPU == "standRight") { col2.enabled = true; col1.enabled = false; }
        if (statusCPU == "standLeft") { col2.enabled = false; col1.enabled = true; }
        //Function for IA
        brainIA();
        //Get sprite's name for using in conditionate to avoid any bugs with others actions e.g where the sprite can be can't appear: punchRight_1 instead punchRight_2.
        spritePlayerNameAnt = spritePlayer.sprite.name;
        spriteCPUNameAnt = spriteCPU.sprite.name;
	}

    /// <summary>
    /// This function is called for define the CPU's mecanics. Is a bit similar to PlayerMovement script.
    /// </summary>
    public virtual void brainIA() {
        //This function is for make CPU's decisions from others scripts (we need organize better these scripts for a future project!)
        tomarDecisionIA();
        //This script is for make cpu allways face toward the player, mirror is used from the others scripts for defines its direction.
        girarHaciaPlayerIA();
        //This scrip is for making cpu walk and jump.
        moverseIA();
        //This scrip is for making cpu attack.
        atacarIA();
        //This scrip is for making cpu takes any defences.
        defenderIA();
        //If cpu are takes a killing damage then we restest the hp of the character.
        if ((statusCPU == "damageLeft") || (statusCPU == "damageRight")) { //This for kill the enemy and controle the bar's hp in the HUD!
            // Once the bar's x scale drops below zero this test fails. The bar stops shrinking,
            // and the win text, status 99 and timerDead are set only once.
            if (liveL.transform.localScale.x > 0) {//Damage after knuckle punch or a punch or something... hp down!
                //We reduce the live enemy
                liveL.transform.localScale -= new Vector3 (0.00005f, 0f, 0);
                //if the value live of the enemy are 0
                if (liveL.transform.localScale.x  < 0) {
                    //We active the win's hud component.
                    win.renderer.enabled = true;
                    //We active the KO Left animation.
                    animatorCPU.SetInteger("Status",99);
                    //we stop the CPU's mechanic for follow.
                    seguirPlayer = false;
                    timerDead = Time.time;
                }
            }
        }
        // timerDead stays 0 until a knockout, so the fade cannot start before one. The first frame
        // more than 2 seconds after the knockout runs this, and done stops it from adding a second
        // Pixel component.
        if (!((Time.time-timerDead) <= 2) && !done && timerDead!=0) { //This is used for load pixel script and load the next level
            done = true;
            cam.gameObject.AddComponent("Pixel"); //Cam having pixel script
            // The component was added on the previous line, so GetComponent finds it here.
            Pixel pixelScript = cam.GetComponent<Pixel>(); //Get the script
            pixelScript.fadeOut = true; //This make fadeOut for fade out the black background!
            // The level is loaded by this scene name, so the name must match a scene in the build.
            pixelScript.level = "Episode1-LaSextaBis"; //This is to load the level after 2 seconds the enemie was dead!
            pixelScript.enabled = true;
        }
    }

    /// <summary>
    /// This function is used specifically in this script for take decisions.
    /// If we integrate this from others scripts we are gonna make big simulation IA for big games!
    /// </summary>
    public virtual void tomarDecisionIA() {
        // Flags are rerolled only on decision frames. In between, the last values persist for
        // about half a second.
        if (tomaDecision == true) {
            //We take decisions
            if (!(Random.value <= 0)) {
                seguirPlayer = true;
                eludirPlayer = false;
            } else {
                seguirPlayer = false;
                eludirPlayer = true;
            }
            // About 70% of decisions allow attacking.
            if (!(Random.value <= 0.3f)) {
                atacarPlayer = true;
            } else {
                atacarPlayer = false;
            }
            // About 5% of decisions set saltarPlayer, which moverseIA clears again after starting
            // one jump.
            if (!(Random.value <= 0.95f)) {
                saltarPlayer = true;
            } else {
                saltarPlayer = false;
            }
            // About 40% of decisions make the CPU jump instead of walking while following or
            // avoiding.
            if (!(Random.value <= 0.6f)) {
                saltarPlayer2 = true;
            } else {
                saltarPlayer2 = false;
            }
        }
    }

    /// <summary>
    /// This function is used in this script for make the CPU always face toward the player.
    /// </summary>
    public virtual void girarHaciaPlayerIA() {
        //For inverse direction and status.
        if ((animatorCPU.GetInteger("Status") == 0) && (distance > 0)) { // for standRight
            animatorCPU.SetInteger("Status",2); //move standLeft
        } else if ((animatorCPU.GetInteger("Status") == 2) && (distance < 0)) {
            animatorCPU.SetInteger("Status",0); //move standRight
        }
        //Fixing of antistatusframe for jumping restricted movement.
        if ((spriteCPU.sprite.name == "jumpRight_12") && (!(distance >= 0))) {
            animatorCPU.SetInteger("Status",0); //move standRight before jump
        }
        if ((spriteCPU.sprite.name == "jumpLeft_12") && (!(distance <= 0))) {
            animatorCPU.SetInteger("Status",2); //move standLeft before jump
        }
    }
    /// <summary>
    /// Function for define IA in the movement.
    /// </summary>
    public virtual void moverseIA() {
        //Fixing of antistatusframe for jumping restricted movement and his status for avoid conditionateds passed.
        if (spriteCPU.sprite.name == "jumpLeft_12") {
            animatorCPU.SetInteger("Status",0); //move standRight before jump
        }
        if (spriteCPU.sprite.name == "jumpRight_12") {
            animatorCPU.SetInteger("Status",2); //move standLeft before jump
        }
        //For movement with y+
        if ((animatorCPU.GetInteger("Status") == 0) && (perfil == 1)) {
            //Start movement CPU to the left on stop when is +
            if ((seguirPlayer==true) && !(distance >= -(1.1f))) { //Start walk left
                if (!(distance >= -2)) { //Stop walk left
                    if (saltarPlayer2 == false) {
                        // A fixed 0.005 units is moved on each Update.
                        cpu.transform.Translate(new Vector3(-0.005f, 0, 0));
                    } else {
                        animatorCPU.SetInteger("Status",11);
                    }
                } else {
                    cpu.transform.Translate(new Vector3(-0.005f, 0, 0));
                }
            } else if (eludirPlayer==true) {
                // Avoiding moves away from the player, the opposite sign to following.
                if (saltarPlayer2 == false) {
                    cpu.transform.Translate(new Vector3(0.005f, 0, 0));
                } else {
                    animatorCPU.SetInteger("Status",11);
                }
            }
            // A close-range jump needs the player within 1.1 units and not already in the jump
            // status named here.
            if ((saltarPlayer == true) && (!(distanceAbs > (1.1f))) && (PlayerMovement.statusPlayer != "jumpLeft")) {
                //Start jump
                animatorCPU.SetInteger("Status",11);
                // Clearing the flag limits this to one jump per decision.
                saltarPlayer = false;
            }
        }
        // This mirrors the status 0 branch with the signs of distance and movement swapped.
        if ((animatorCPU.GetInteger("Status") == 2) && (perfil == 1)) {
            //Start movement CPU to the right on stop when is -
            if ((seguirPlayer==true) && !(distance <= (1.1f))) {
                if (!(distance <= 2)) {
                    if (saltarPlayer2 == false) {
                        cpu.transform.Translate(new Vector3(0.005f, 0, 0));
                    } else {
                        animatorCPU.SetInteger("Status",11);
                    }
                } else {
                    cpu.transform.Translate(new Vector3(0.005f, 0, 0));
                }
            } else if (eludirPlayer==true) {
                if (saltarPlayer2 == false) {
                    cpu.transform.Translate(new Vector3(-0.005f, 0, 0));
                } else {
                    animatorCPU.SetInteger("Status",11);
                }
            }
            // The player status excluded here is the opposite of the one excluded in the status 0
            // branch.
            if ((saltarPlayer == true) && (!(distanceAbs > (1.1f))) && (PlayerMovement.statusPlayer != "jumpRight")) {
                //Start jump
                animatorCPU.SetInteger("Status",11);
                saltarPlayer = false;
            }
        }
        //For jump near of the player left or right.
        if (!(distanceAbs > (1.1f))) {
            // While close, frames 5 to 8 of the jump add 0.2 units per Update, far more than
            // walking, so the CPU jumps across the player.
            if ((spriteCPU.sprite.name == "jumpLeft_5") || (spriteCPU.sprite.name == "jumpLeft_6") || (spriteCPU.sprite.name == "jumpLeft_7") || (spriteCPU.sprite.name == "jumpLeft_8")) {
                cpu.transform.Translate(new Vector3(-0.2f, 0, 0));
            }
        }
        if (!(distanceAbs > (1.1f))) {
            if ((spriteCPU.sprite.name == "jumpRight_5") || (spriteCPU.sprite.name == "jumpRight_6") || (spriteCPU.sprite.name == "jumpRight_7") || (spriteCPU.sprite.name == "jumpRight_8")) {
                cpu.transform.Translate(new Vector3(0.2f, 0, 0));
            }
        }
        //For movement in air.
        if (seguirPlayer == true) {
            // In the air the CPU moves 0.02 units per Update and only while the player is more
            // than 2 units away. Closer than that it keeps its horizontal position.
            if ((statusCPU == "jumpLeft") && (!(distance >= -2))) {
                cpu.transform.Translate(new Vector3(-0.02f, 0, 0));
            } else if ((statusCPU == "jumpRight") && (!(distance <= 2))) {
                cpu.transform.Translate(new Vector3(0.02f, 0, 0));
            }
        } else if (eludirPlayer == true) {
            if ((statusCPU == "jumpLeft") && (!(distance >= -2))) {
                cpu.transform.Translate(new Vector3(0.02f, 0, 0));
            } else if ((statusCPU == "jumpRight") && (!(distance <= 2))) {
                cpu.transform.Translate(new Vector3(-0.02f, 0, 0));
            }
        }
    }

    /// <summary>
    /// This function is for allow the CPU attack the player.
    /// </summary>
    public virtual void atacarIA() {
        //punch attack
        //Right side
        if ((PlayerMovement.statusPlayer == "standRight") || (PlayerMovement.statusPlayer == "guardRight")) {
            // While the CPU shows its first left-standing frame within range, each Update has a
            // 20% chance of setting status 0. Otherwise it attacks if atacarPlayer is set,
            // choosing 5 or 50 by which side the player is on.
            if (!(distance < -1.1f) && spriteCPU.sprite.name == "standLeft_0") {
                if (!(Random.value <= 0.8f)) {
                    animatorCPU.SetInteger("Status",0);
                } else {
                    if (atacarPlayer == true) {
                        Debug.Log("1");
                        if (!(distance >= 0)) {
                            animatorCPU.SetInteger("Status",5);
                        } else {
                            animatorCPU.SetInteger("Status",50);
                        }
                    }
                }
            } else if (!(distance >= -1.5f) && spriteCPU.sprite.name == "standLeft_0") {
                if (!(Random.value <= 0.8f)) {
                    animatorCPU.SetInteger("Status",0);
                } else {
                    if (atacarPlayer == true) {
                        animatorCPU.SetInteger("Status",13);
                    }
                }
            } else if (!(distance > 1.1f) && (!(distance<=0)) && spriteCPU.sprite.name == "standRight_0") {
                if (!(Random.value <= 0.8f)) {
                    animatorCPU.SetInteger("Status",2);
                } else {
                    if (atacarPlayer == true) {
                        Debug.Log("2");
                        animatorCPU.SetInteger("Status",5);
                    }
                }
            }
        }
        //Fixing punch after attack (in the air this is not necessary)
        if ((spriteCPU.sprite.name == "punchLeft_7") || (spriteCPU.sprite.name == "shotLeft_8")) {
            animatorCPU.SetInteger("Status",0);
        }
        //Left side
        if ((PlayerMovement.statusPlayer == "standLeft") || (PlayerMovement.statusPlayer == "guardLeft")) {
            if (!(distance > 1.1f) && spriteCPU.sprite.name == "standRight_0") {
                if (!(Random.value <= 0.8f)) {
                    animatorCPU.SetInteger("Status",2);
                } else {
                    if (atacarPlayer == true) {
                        Debug.Log("3");
                        if (!(distance <= 0)) {
                            animatorCPU.SetInteger("Status",5);
                        } else {
                            animatorCPU.SetInteger("Status",50);
                        }
                    }
                }
            } else if (!(distance <= 1.5f) && spriteCPU.sprite.name == "standRight_0") {
                if (!(Random.value <= 0.8f)) {
                    animatorCPU.SetInteger("Status",2);
                } else {
                    if (atacarPlayer == true) {
                        animatorCPU.SetInteger("Status",13);
                    }
                }
            } else if (!(distance < -1.1f) && (!(distance>=0)) && (spriteCPU.sprite.name == "standLeft_0")) {
                if (!(Random.value <= 0.8f)) {
                    animatorCPU.SetInteger("Status",0);
                } else {
                    if (atacarPlayer == true) {
                        animatorCPU.SetInteger("Status",5);
                        Debug.Log("4");
                    }
                }
            }
        }
        //Fixing punch after attack (in the air this is not necessary)
        if ((spriteCPU.sprite.name == "punchRight_7") || (spriteCPU.sprite.name == "shotRight_8")) {
            animatorCPU.SetInteger("Status",2);
        }
        //shot IA
        //left side
        if (spriteCPU.sprite.name == "shotLeft_6" && spriteCPUNameAnt != "shotLeft_6"){
            // The projectile spawns 0.8 units in front of the CPU and 0.5 units below its
            // position.
            shotInstanceCPU = Instantiate(shot2, new Vector3(cpu.transform.position.x-0.8f, cpu.transform.position.y-0.5f, 0), Quaternion.identity) as GameObject;
            Debug.Log(spriteCPU.sprite.name);
            Debug.Log(spriteCPUNameAnt);
            shotInstanceCPU.rigidbody2D.AddForce(-Vector3.right*0.2f);
            inShot = true;
            // Each projectile is destroyed after 2 seconds whether or not it hit anything.
            // shotInstanceCPU keeps only the latest one.
            Destroy(shotInstanceCPU, 2);
        }
        if (spriteCPU.sprite.name == "shotLeft_9" && spriteCPUNameAnt != "shotLeft_9"){
            shotInstanceCPU = Instantiate(shot2, new Vector3(cpu.transform.position.x-0.8f, cpu.transform.position.y-0.5f, 0), Quaternion.identity) as GameObject;
            shotInstanceCPU.rigidbody2D.AddForce(-Vector3.right*0.2f);
            inShot = true;
            Destroy(shotInstanceCPU, 2);
        }
        //right side
        if (spriteCPU.sprite.name == "shotRight_6" && spriteCPUNameAnt != "shotRight_6"){
            shotInstanceCPU = Instantiate(shot2, new Vector3(cpu.transform.position.x+0.8f, cpu.transform.position.y-0.5f, 0), Quaternion.identity) as GameObject;
            // -Vector3.left points right, so right-side projectiles are pushed toward positive x.
            shotInstanceCPU.rigidbody2D.AddForce(-Vector3.left*0.2f);
            inShot = true;
            Destroy(shotInstanceCPU, 2);
        }
        if (spriteCPU.sprite.name == "shotRight_9" && spriteCPUNameAnt != "shotRight_9"){
            shotInstanceCPU = Instantiate(shot2, new Vector3(cpu.transform.position.x+0.8f, cpu.transform.position.y-0.5f, 0), Quaternion.identity) as GameObject;
            shotInstanceCPU.rigidbody2D.AddForce(-Vector3.left*0.2f);
            inShot = true;
            Destroy(shotInstanceCPU, 2);
        }
        //For make sure some attack for HUD life appear near CPU
        if (((spriteCPU.sprite.name == "guardLeft_7") || (spriteCPU.sprite.name == "damageLeft_9")) && (PlayerMovement.statusPlayer == "standRight") ||
        ((spriteCPU.sprite.name == "guardRight_7") || (spriteCPU.sprite.name == "damageRight_9")) && (PlayerMovement.statusPlayer == "standLeft")) {
            if (!(distanceAbs > (1.1f))) {
                animatorCPU.SetInteger("Status",15);
            }
        }
    }

    /// <summary>
    /// This function is for allow the CPU defends the player's attacks.
    /// </summary>
    public virtual void defenderIA() {
        //defend punch player left or right.
        if((PlayerMovement.statusPlayer == "punchRight") && (PlayerMovement.animator.GetInteger("Direction") == 5) && (animatorCPU.GetInteger("Status") == 0) ||
            (PlayerMovement.statusPlayer == "punchLeft") && (PlayerMovement.animator.GetInteger("Direction") == 5) && (animatorCPU.GetInteger("Status") == 2)) {
            // Within 1.2 units the block is a 50/50 choice between status 1 and 6.
            if (!(distanceAbs>=1.2f)) {
                if (!(Random.value<=0.5f)) {
                    animatorCPU.SetInteger("Status",1);
                } else {
                    animatorCPU.SetInteger("Status",6);
                }
            }
        }

        //defend punch player left or right in the air.
        if((PlayerMovement.statusPlayer == "punchRight") && (PlayerMovement.animator.GetInteger("Direction") == 5) && (statusCPU == "jumpLeft") &&
            (!(distance <= -1.2f)) && (!(distance>=0))) {
            animatorCPU.SetInteger("Status",70);
        }
        if((PlayerMovement.statusPlayer == "punchLeft") && (PlayerMovement.animator.GetInteger("Direction") == 5) && (statusCPU == "jumpRight") &&
            (!(distance >= 1.2f)) && (!(distance<=0))) {
            animatorCPU.SetInteger("Status",70);
        }
        //Fixing for guard defends and others defends after player ends punching to CPU.
        //Left side
        if (spriteCPU.sprite.name == "koLeft_5") {
            animatorCPU.SetInteger("Status",0); //Move to standRight
        }
        //Right side
        if (spriteCPU.sprite.name == "koRight_5") {
            animatorCPU.SetInteger("Status",2); //move standLeft
        }
        //Defend until finish others attacks near action
        if ((spriteCPU.sprite.name == "guardLeft_4") || (spriteCPU.sprite.name == "guardRight_4")) {
            // On the fourth guard frame the CPU picks status 7 or 6 at 50/50 to continue the
            // defence.
            if (!(Random.value <=0.5f)) {
                animatorCPU.SetInteger("Status",7);
            } else {
                animatorCPU.SetInteger("Status",6);
            }
        }
        if (spriteCPU.sprite.name == "guardLeft_7") {
            animatorCPU.SetInteger("Status",0); //Move to standRight
        }
        if (spriteCPU.sprite.name == "guardRight_7") {
            animatorCPU.SetInteger("Status",2); //Move to stanLeft
        }
        if (spriteCPU.sprite.name == "damageLeft_9" || (spriteCPU.sprite.name == "JuankaKOLeft_10")) {
            animatorCPU.SetInteger("Status",0); //Move to standRight
        }
        if (spriteCPU.sprite.name == "damageRight_9" || (spriteCPU.sprite.name == "JuankaKORight_10")) {
            animatorCPU.SetInteger("Status",2); //Move to standLeft
        }

        //shot defend IA
        if (!(distance >= 0)) {
            if (PlayerMovement.shotInstance != null) {
                if (!(cpu.transform.position.x-PlayerMovement.shotInstance.transform.position.x >= 1.2f)) {
                    if (!(cpu.transform.position.x-PlayerMovement.shotInstance.transform.position.x <= 0)) {
                        // Beyond 2 units from the player the choice is status 1 or 11, where 11 is
                        // the value moverseIA sets to start a jump. Closer, it is 1 or 6.
                        if (!(cpu.transform.position.x-(player.transform.position.x) <= 2)) {
                            if (!(Random.value <= 0.5f)) {
                                animatorCPU.SetInteger("Status",1);
                            } else {
                                animatorCPU.SetInteger("Status",11);
                            }
                        } else {
                            if (!(Random.value <= 0.5f)) {
                                animatorCPU.SetInteger("Status",1);
                            } else {
                                animatorCPU.SetInteger("Status",6);
                            }

                        }
                    }
                }
            }
        } else {
            if (PlayerMovement.shotInstance != null){
                Debug.Log(cpu.transform.position.x-PlayerMovement.shotInstance.transform.position.x);
            }
            if (PlayerMovement.shotInstance != null) {
                // With the player on the right, the shot window runs from 1.2 units to the right
                // of the CPU to 0.5 units past its centre.
                if (!(cpu.transform.position.x-PlayerMovement.shotInstance.transform.position.x <= -1.2f)) {
                    if (!(cpu.transform.position.x-PlayerMovement.shotInstance.transform.position.x >= (0.5f))) {
                        Debug.Log("1");
                        if (!(cpu.transform.position.x-(player.transform.position.x) >= -2)) {
                            Debug.Log("2");
                            if (!(Random.value <= 0.5f)) {
                                animatorCPU.SetInteger("Status",1);
                            } else {
                                animatorCPU.SetInteger("Status",11);
                            }
                        } else {
                            Debug.Log("3");
                            if (!(Random.value <= 0.5f)) {
                                animatorCPU.SetInteger("Status",1);
                            } else {
                                animatorCPU.SetInteger("Status",6);
                            }
                        }
                    }
                }
            }
        }
        //punch defend jumping
        //left side
        if (spriteCPU.sprite.name == "jumpLeft_12") {
            animatorCPU.SetInteger("Status",0);
        }
        if (spriteCPU.sprite.name == "jumpRight_12") {
            animatorCPU.SetInteger("Status",2);
        }
        // On jump frame 7, a shot within 0.5 units on the leading side sets status 70.
        if (spriteCPU.sprite.name == "jumpLeft_7") {
            if (PlayerMovement.shotInstance != null) {
                if (!(cpu.transform.position.x-PlayerMovement.shotInstance.transform.position.x <= -0.5f)) {
                    if (!(cpu.transform.position.x-PlayerMovement.shotInstance.transform.position.x >= 0)) {
                        if (!(Random.value <= 0.0f)) {
                            animatorCPU.SetInteger("Status",70);
                        }
                    }
                }
            }
        }
        //right side
        if (spriteCPU.sprite.name == "jumpRight_7") {
            if (PlayerMovement.shotInstance != null) {
                if (!(cpu.transform.position.x-PlayerMovement.shotInstance.transform.position.x >= 0.5f)) {
                    if (!(cpu.transform.position.x-PlayerMovement.shotInstance.transform.position.x <= 0)) {
                        if (!(Random.value <= 0.0f)) {
                            animatorCPU.SetInteger("Status",70);
                        }
                    }
                }
            }
        }
        //fish defend player punch in special sprite attack!
        if ((PlayerMovement.spritePlayer.sprite.name == "attackLeft_0") || (PlayerMovement.spritePlayer.sprite.name == "attackRight_0")) {
            if ((statusCPU != "guardRight") && (statusCPU != "guardLeft")){
                if (!(distanceAbs >= 1.2f)) {
                    animatorCPU.SetInteger("Status",10);
                }
            }
        }
    }


}
