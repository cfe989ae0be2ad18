/*
 * Drives a computer-controlled fighter against the player along the x axis. Each Update measures
 * the horizontal gap to the player, raises a decision tick every half second, and calls brainIA.
 * brainIA runs the decision, facing, movement, attack and defence steps in that order. Those steps
 * read and write the Animator integer "Status" and key off the current sprite frame name, so a
 * later step can override a Status set earlier in the same frame. Once the liveL bar runs out, the
 * win marker shows and, two seconds later, a Pixel fade-out is added to the camera.
 */
using UnityEngine;

[System.Serializable]
public class CpuOpponentController:MonoBehaviour{
public GameObject lose ;
public GameObject win ;
public GameObject shot ;
public GameObject shot2 ;
public GameObject shott ;
public Camera cam ;
[System.NonSerialized]
public static GameObject shotInstanceCPU ;
public GameObject cpu ;
public GameObject liveR ;
public GameObject liveL ;
public GameObject attackBar ;
[System.NonSerialized]
public static string spritePlayerNameAnt ;
[System.NonSerialized]
public static string spriteCPUNameAnt ;
[System.NonSerialized]
public static string statusCPU ;
public GameObject player ;
[System.NonSerialized]
public static Animator animator ;
[System.NonSerialized]
public static SpriteRenderer spritePlayer ;
[System.NonSerialized]
public static SpriteRenderer spriteCPU ;
[System.NonSerialized]
public static Animator animatorCPU ;
/// <summary>
/// Time of the last decision tick, compared against in Update.
/// </summary>
public float decisionTime ;
/// <summary>
/// True only on the Update where more than 0.5 s has passed since the last tick, so tomarDecisionIA
/// rerolls twice a second at most.
/// </summary>
public bool tomaDecision ;
public bool seguirPlayer ;
public bool eludirPlayer ;
public bool atacarPlayer ;
public bool damagePlayer ;
public bool saltarPlayer ;
public bool saltarPlayer2 ;
public bool inShot ;
public bool inShotCPU ;
/// <summary>
/// moverseIA only walks or jumps while this is 1, which Start sets.
/// </summary>
public int perfil ;
public int directionAnt ;
public float distanceAbs ;
/// <summary>
/// Player x minus CPU x, so positive means the player is to the right. Player at 3 and CPU at 1
/// gives 2.
/// </summary>
public float distance ;
public float timerAButton ;
public bool blockedAButton ;
public EdgeCollider2D col1 ;
public EdgeCollider2D col2 ;
/// <summary>
/// Stays 0 until the bar runs out. The nonzero check in brainIA keeps the fade from starting at
/// game start.
/// </summary>
private float timerDead ;
/// <summary>
/// Makes sure the Pixel fade is added once only.
/// </summary>
private bool done ;
public virtual void Start (){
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
// Start needs objects tagged Player, cpu, lose and win in the scene, or these lookups fail.
win.renderer.enabled = false;
lose.renderer.enabled = false;
animator = (Animator)player.GetComponent("Animator");
spritePlayer = (SpriteRenderer)player.GetComponent("SpriteRenderer");
animatorCPU = (Animator)cpu.GetComponent("Animator");
spriteCPU = (SpriteRenderer)cpu.GetComponent("SpriteRenderer");
// Status 0 is the left-facing idle and 2 the right-facing idle, as girarHaciaPlayerIA switches
// between them.
animatorCPU.SetInteger("Status", 0);
JoystickFight.positionLEFT.x = 0;
JoystickFight.positionRIGHT.x = 0;
// Seeds the previous-frame name so the first comparison has a value.
spritePlayerNameAnt = spritePlayer.sprite.name;
perfil = 1;
}
public virtual void Update (){
Debug.Log(animatorCPU.GetInteger("Status"));
if(Time.time - decisionTime > 0.5) {
decisionTime = Time.time;
tomaDecision = true;
}
else {
tomaDecision = false;
}
distanceAbs = Mathf.Abs(player.transform.position.x - cpu.transform.position.x);
distance = player.transform.position.x - cpu.transform.position.x;
// Enables the edge collider that matches the facing. Any other status leaves both colliders as
// they were.
if(CpuOpponentController.statusCPU == "standRight") {
col2.enabled = true;
col1.enabled = false;
}
if(CpuOpponentController.statusCPU == "standLeft") {
col2.enabled = false;
col1.enabled = true;
}
brainIA();
// Recorded after brainIA, so during the next atacarIA these still hold this frame's names.
spritePlayerNameAnt = spritePlayer.sprite.name;
spriteCPUNameAnt = spriteCPU.sprite.name;
}
public virtual void  brainIA (){
// Order matters because each step may overwrite Status set by the ones before it.
tomarDecisionIA();
girarHaciaPlayerIA();
moverseIA();
atacarIA();
defenderIA();
if(CpuOpponentController.statusCPU == "damageLeft" || CpuOpponentController.statusCPU == "damageRight") {
// Drains 0.00005 per Update while damaged, so a scale of 1 needs 20000 damaged Updates. The rate
// depends on frame rate.
if(liveL.transform.localScale.x > 0) {
liveL.transform.localScale -= new Vector3(0.00005f, 0, 0);
// Only true on the crossing Update, because afterwards the outer check fails. This sets the win
// marker and timerDead once.
if(liveL.transform.localScale.x < 0) {
win.renderer.enabled = true;
animatorCPU.SetInteger("Status", 99);
seguirPlayer = false;
timerDead = Time.time;
}
}
}
if(Time.time - timerDead > 2 && done == false && timerDead != 0) {
done = true;
// Adds Pixel by name, then fetches it to set the fade and the target level before enabling it.
cam.gameObject.AddComponent("Pixel");
Pixel pixelScript = cam.gameObject.GetComponent<Pixel>();
pixelScript.fadeOut = true;
pixelScript.level = "Episode1-LaSextaBis";
pixelScript.enabled = true;
}
}
/// <summary>
/// Flags persist between ticks, so each roll drives behaviour for about half a second.
/// </summary>
public virtual void  tomarDecisionIA (){
if(tomaDecision == true) {
// Random.value lies in 0 to 1, so follow is chosen unless it returns exactly 0.
if(Random.value > 0) {
seguirPlayer = true;
eludirPlayer = false;
}
else {
seguirPlayer = false;
eludirPlayer = true;
}
// Rolls give about 70% attack, 5% close jump (saltarPlayer) and 40% approach jump (saltarPlayer2).
if(Random.value > 0.3) {
atacarPlayer = true;
}
else {
atacarPlayer = false;
}
if(Random.value > 0.95) {
saltarPlayer = true;
}
else {
saltarPlayer = false;
}
if(Random.value > 0.6) {
saltarPlayer2 = true;
}
else {
saltarPlayer2 = false;
}
}
}
public virtual void  girarHaciaPlayerIA (){
if(animatorCPU.GetInteger("Status") == 0 && distance > 0) {
animatorCPU.SetInteger("Status", 2);
}
else if(animatorCPU.GetInteger("Status") == 2 && distance < 0) {
animatorCPU.SetInteger("Status", 0);
}
// On the last jump frame, the facing is chosen from which side the player is on.
if(spriteCPU.sprite.name == "jumpRight_12" && distance < 0) {
animatorCPU.SetInteger("Status", 0);
}
if(spriteCPU.sprite.name == "jumpLeft_12" && distance > 0) {
animatorCPU.SetInteger("Status", 2);
}
}
public virtual void  moverseIA (){
// Runs after girarHaciaPlayerIA, so on these jump-end frames this Status is the one that stays.
if(spriteCPU.sprite.name == "jumpLeft_12") {
animatorCPU.SetInteger("Status", 0);
}
if(spriteCPU.sprite.name == "jumpRight_12") {
animatorCPU.SetInteger("Status", 2);
}
// Facing left: closes in at 0.005 per Update until within 1.1. Beyond 2 units, saltarPlayer2 turns
// the step into a jump (status 11).
if(animatorCPU.GetInteger("Status") == 0 && perfil == 1) {
if(seguirPlayer == true && distance < -1.1) {
if(distance < -2) {
if(saltarPlayer2 != true) {
cpu.transform.Translate(new Vector3(-0.005f, 0, 0));
}
else {
animatorCPU.SetInteger("Status", 11);
}
}
else {
cpu.transform.Translate(new Vector3(-0.005f, 0, 0));
}
}
else if(eludirPlayer == true) {
if(saltarPlayer2 != true) {
cpu.transform.Translate(new Vector3(0.005f, 0, 0));
}
else {
animatorCPU.SetInteger("Status", 11);
}
}
// Close-range jump. Clearing the flag limits it to once per decision tick.
if(saltarPlayer == true && distanceAbs <= 1.1 && PlayerMovement.statusPlayer != "jumpLeft") {
animatorCPU.SetInteger("Status", 11);
saltarPlayer = false;
}
}
// Mirror of the left-facing block for the right-facing idle.
if(animatorCPU.GetInteger("Status") == 2 && perfil == 1) {
if(seguirPlayer == true && distance > 1.1) {
if(distance > 2) {
if(saltarPlayer2 != true) {
cpu.transform.Translate(new Vector3(0.005f, 0, 0));
}
else {
animatorCPU.SetInteger("Status", 11);
}
}
else {
cpu.transform.Translate(new Vector3(0.005f, 0, 0));
}
}
else if(eludirPlayer == true) {
if(saltarPlayer2 != true) {
cpu.transform.Translate(new Vector3(-0.005f, 0, 0));
}
else {
animatorCPU.SetInteger("Status", 11);
}
}
if(saltarPlayer == true && distanceAbs <= 1.1 && PlayerMovement.statusPlayer != "jumpRight") {
animatorCPU.SetInteger("Status", 11);
saltarPlayer = false;
}
}
// While jump frames 5–8 show within 1.1 units, the CPU is pushed 0.2 per Update in the jump
// direction.
if(distanceAbs <= 1.1) {
if(spriteCPU.sprite.name == "jumpLeft_5" || spriteCPU.sprite.name == "jumpLeft_6" || spriteCPU.sprite.name == "jumpLeft_7" || spriteCPU.sprite.name == "jumpLeft_8") {
cpu.transform.Translate(new Vector3(-0.2f, 0, 0));
}
}
if(distanceAbs <= 1.1) {
if(spriteCPU.sprite.name == "jumpRight_5" || spriteCPU.sprite.name == "jumpRight_6" || spriteCPU.sprite.name == "jumpRight_7" || spriteCPU.sprite.name == "jumpRight_8") {
cpu.transform.Translate(new Vector3(0.2f, 0, 0));
}
}
// Mid-jump drift of 0.02 per Update, toward the player when following and away when evading, but
// only beyond 2 units.
if(seguirPlayer == true) {
if(statusCPU == "jumpLeft" && distance < -2) {
cpu.transform.Translate(new Vector3(-0.02f, 0, 0));
}
else if(statusCPU == "jumpRight" && distance > 2) {
cpu.transform.Translate(new Vector3(0.02f, 0, 0));
}
}
else if(eludirPlayer == true) {
if(statusCPU == "jumpLeft" && distance < -2) {
cpu.transform.Translate(new Vector3(0.02f, 0, 0));
}
else if(statusCPU == "jumpRight" && distance > 2) {
cpu.transform.Translate(new Vector3(-0.02f, 0, 0));
}
}
}
/// <summary>
/// Attacks only start from the first idle frame. Every Update, 20% of rolls reset to idle instead.
/// Status 5 is used when the player is on the side the CPU faces and 50 otherwise; 13 is the
/// far-range attack.
/// </summary>
public virtual void  atacarIA (){
if(PlayerMovement.statusPlayer == "standRight" || PlayerMovement.statusPlayer == "guardRight") {
if(distance >= -1.1 && spriteCPU.sprite.name == "standLeft_0") {
if(Random.value > 0.8) {
animatorCPU.SetInteger("Status", 0);
}
else if(atacarPlayer) {
Debug.Log("1");
if(distance < 0) {
animatorCPU.SetInteger("Status", 5);
}
else {
animatorCPU.SetInteger("Status", 50);
}
}
}
else if(distance < -1.5 && spriteCPU.sprite.name == "standLeft_0") {
if(Random.value > 0.8) {
animatorCPU.SetInteger("Status", 0);
}
else if(atacarPlayer) {
animatorCPU.SetInteger("Status", 13);
}
}
else if(distance <= 1.1 && distance > 0 && spriteCPU.sprite.name == "standRight_0") {
if(Random.value > 0.8) {
animatorCPU.SetInteger("Status", 2);
}
else if(atacarPlayer) {
Debug.Log("2");
animatorCPU.SetInteger("Status", 5);
}
}
}
// Last punch or shot frames return to the idle facing that way.
if(spriteCPU.sprite.name == "punchLeft_7" || spriteCPU.sprite.name == "shotLeft_8") {
animatorCPU.SetInteger("Status", 0);
}
if(PlayerMovement.statusPlayer == "standLeft" || PlayerMovement.statusPlayer == "guardLeft") {
if(distance <= 1.1 && spriteCPU.sprite.name == "standRight_0") {
if(Random.value > 0.8) {
animatorCPU.SetInteger("Status", 2);
}
else if(atacarPlayer) {
Debug.Log("3");
if(distance > 0) {
animatorCPU.SetInteger("Status", 5);
}
else {
animatorCPU.SetInteger("Status", 50);
}
}
}
else if(distance > 1.5 && spriteCPU.sprite.name == "standRight_0") {
if(Random.value > 0.8) {
animatorCPU.SetInteger("Status", 2);
}
else if(atacarPlayer) {
animatorCPU.SetInteger("Status", 13);
}
}
else if(distance >= -1.1 && distance < 0 && spriteCPU.sprite.name == "standLeft_0") {
if(Random.value > 0.8) {
animatorCPU.SetInteger("Status", 0);
}
else if(atacarPlayer) {
animatorCPU.SetInteger("Status", 5);
Debug.Log("4");
}
}
}
if(spriteCPU.sprite.name == "punchRight_7" || spriteCPU.sprite.name == "shotRight_8") {
animatorCPU.SetInteger("Status", 2);
}
// The previous-name check spawns one projectile per frame change. Frames 6 and 9 each fire, giving
// two shots per animation, each offset 0.8 ahead and 0.5 down and destroyed after 2 s.
if(spriteCPU.sprite.name == "shotLeft_6" && spriteCPUNameAnt != "shotLeft_6") {
shotInstanceCPU = Object.Instantiate(shot2, new Vector3(cpu.transform.position.x - 0.8f, cpu.transform.position.y - 0.5f, 0), Quaternion.identity) as GameObject;
Debug.Log(spriteCPU.sprite.name);
Debug.Log(spriteCPUNameAnt);
shotInstanceCPU.rigidbody2D.AddForce(- Vector3.right * 0.2f);
inShot = true;
Destroy(shotInstanceCPU, 2f);
}
if(spriteCPU.sprite.name == "shotLeft_9" && spriteCPUNameAnt != "shotLeft_9") {
shotInstanceCPU = Object.Instantiate(shot2, new Vector3(cpu.transform.position.x - 0.8f, cpu.transform.position.y - 0.5f, 0), Quaternion.identity) as GameObject;
shotInstanceCPU.rigidbody2D.AddForce(- Vector3.right * 0.2f);
inShot = true;
Destroy(shotInstanceCPU, 2f);
}
if(spriteCPU.sprite.name == "shotRight_6" && spriteCPUNameAnt != "shotRight_6") {
shotInstanceCPU = Object.Instantiate(shot2, new Vector3(cpu.transform.position.x + 0.8f, cpu.transform.position.y - 0.5f, 0), Quaternion.identity) as GameObject;
// Negating Vector3.left gives a push to the right.
shotInstanceCPU.rigidbody2D.AddForce(- Vector3.left * 0.2f);
inShot = true;
Destroy(shotInstanceCPU, 2f);
}
if(spriteCPU.sprite.name == "shotRight_9" && spriteCPUNameAnt != "shotRight_9") {
shotInstanceCPU = Object.Instantiate(shot2, new Vector3(cpu.transform.position.x + 0.8f, cpu.transform.position.y - 0.5f, 0), Quaternion.identity) as GameObject;
shotInstanceCPU.rigidbody2D.AddForce(- Vector3.left * 0.2f);
inShot = true;
Destroy(shotInstanceCPU, 2f);
}
// && binds tighter than ||, so these are two full alternatives: the left-facing case or the
// right-facing case. Either one triggers status 15 when within 1.1.
if((spriteCPU.sprite.name == "guardLeft_7" || spriteCPU.sprite.name == "damageLeft_9") && PlayerMovement.statusPlayer == "standRight" || (spriteCPU.sprite.name == "guardRight_7" || spriteCPU.sprite.name == "damageRight_9") && PlayerMovement.statusPlayer == "standLeft") {
if(distanceAbs <= 1.1) {
animatorCPU.SetInteger("Status", 15);
}
}
}
public virtual void  defenderIA (){
// Reacts to a player punch with Direction 5 toward the CPU's facing, picking status 1 or 6 at even
// odds when closer than 1.2.
if(PlayerMovement.statusPlayer == "punchRight" && PlayerMovement.animator.GetInteger("Direction") == 5 && animatorCPU.GetInteger("Status") == 0 || PlayerMovement.statusPlayer == "punchLeft" && PlayerMovement.animator.GetInteger("Direction") == 5 && animatorCPU.GetInteger("Status") == 2) {
if(distanceAbs < 1.2) {
if(Random.value > 0.5) {
animatorCPU.SetInteger("Status", 1);
}
else {
animatorCPU.SetInteger("Status", 6);
}
}
}
// At guard frame 4, a coin flip picks status 7 or 6.
if(spriteCPU.sprite.name == "guardLeft_4" || spriteCPU.sprite.name == "guardRight_4") {
if(Random.value > 0.5) {
animatorCPU.SetInteger("Status", 7);
}
else {
animatorCPU.SetInteger("Status", 6);
}
}
if(spriteCPU.sprite.name == "guardLeft_7") {
animatorCPU.SetInteger("Status", 0);
}
if(spriteCPU.sprite.name == "guardRight_7") {
animatorCPU.SetInteger("Status", 2);
}
// End frames of damage and KO animations return to idle, keeping the direction.
if(spriteCPU.sprite.name == "damageLeft_9" || spriteCPU.sprite.name == "JuankaKOLeft_10") {
animatorCPU.SetInteger("Status", 0);
}
if(spriteCPU.sprite.name == "damageRight_9" || spriteCPU.sprite.name == "JuankaKORight_10") {
animatorCPU.SetInteger("Status", 2);
}
}
}
