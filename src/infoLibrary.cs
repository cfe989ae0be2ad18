/*
 * Translates the animation frame shown by each fighter's sprite into a coarser status string that
 * other code can compare against. getStatusFromFrame reads the current sprite name from
 * PlayerMovement.spritePlayer and CpuMovement.spriteCPU. It matches each name exactly against
 * fixed lists of numbered frame names and writes the matching group label into the shared static
 * fields PlayerMovement.statusPlayer and CpuMovement.statusCPU. The player is resolved first and
 * the opponent second, and nothing passes between the two chains. Nothing is returned, so callers
 * read the updated statics after the call, and those statics are only as current as the last time
 * the method ran.
 */
using UnityEngine;

/// <summary>
/// The class has no fields or instance members, and its one method is static, so it can be called
/// without any instance of this component existing in the scene.
/// </summary>
[System.Serializable]
public class infoLibrary : MonoBehaviour {

	/// <summary>
	/// Takes no arguments and returns nothing: all input is read from static members of
	/// PlayerMovement and CpuMovement, and all output is written back to them. There is no null
	/// check, so both sprite references and the sprites they currently show must be assigned before
	/// this is called.
	/// </summary>
	public static void getStatusFromFrame() {
		// Each branch compares the current name, case-sensitively and character for character,
		// with every frame of one animation. No frame name appears in two groups, so reordering
		// the branches would not change the result. A name with any other spelling, casing or
		// extra suffix misses every branch and reaches the final else.
		if (PlayerMovement.spritePlayer.sprite.name == "attackRight_0" 
			|| PlayerMovement.spritePlayer.sprite.name == "attackRight_1" 
			|| PlayerMovement.spritePlayer.sprite.name == "attackRight_2" 
			|| PlayerMovement.spritePlayer.sprite.name == "attackRight_3" 
			|| PlayerMovement.spritePlayer.sprite.name == "attackRight_4" 
			|| PlayerMovement.spritePlayer.sprite.name == "attackRight_5" 
			|| PlayerMovement.spritePlayer.sprite.name == "attackRight_6" 
			|| PlayerMovement.spritePlayer.sprite.name == "attackRight_7" 
			|| PlayerMovement.spritePlayer.sprite.name == "attackRight_8" 
			|| PlayerMovement.spritePlayer.sprite.name == "attackRight_9") {
			// Attack frames _0 through _9 map to "AttackRight", which, with "AttackLeft", is the
			// only label here starting with a capital letter. Code comparing statusPlayer must use
			// this exact casing: "attackRight_3" yields "AttackRight", never "attackRight".
			PlayerMovement.statusPlayer = "AttackRight";
		} else if (PlayerMovement.spritePlayer.sprite.name == "attackLeft_0" 
			|| PlayerMovement.spritePlayer.sprite.name == "attackLeft_1" 
			|| PlayerMovement.spritePlayer.sprite.name == "attackLeft_2" 
			|| PlayerMovement.spritePlayer.sprite.name == "attackLeft_3" 
			|| PlayerMovement.spritePlayer.sprite.name == "attackLeft_4" 
			|| PlayerMovement.spritePlayer.sprite.name == "attackLeft_5" 
			|| PlayerMovement.spritePlayer.sprite.name == "attackLeft_6" 
			|| PlayerMovement.spritePlayer.sprite.name == "attackLeft_7" 
			|| PlayerMovement.spritePlayer.sprite.name == "attackLeft_8" 
			|| PlayerMovement.spritePlayer.sprite.name == "attackLeft_9") {
			// Uses the same ten-frame range as the right-facing attack and is labelled
			// "AttackLeft" with the same capital A.
			PlayerMovement.statusPlayer = "AttackLeft";
		} else if (PlayerMovement.spritePlayer.sprite.name == "standLeft_0" 
			|| PlayerMovement.spritePlayer.sprite.name == "standLeft_1" 
			|| PlayerMovement.spritePlayer.sprite.name == "standLeft_2" 
			|| PlayerMovement.spritePlayer.sprite.name == "standLeft_3" 
			|| PlayerMovement.spritePlayer.sprite.name == "standLeft_4" 
			|| PlayerMovement.spritePlayer.sprite.name == "standLeft_5" 
			|| PlayerMovement.spritePlayer.sprite.name == "standLeft_6" 
			|| PlayerMovement.spritePlayer.sprite.name == "standLeft_7" 
			|| PlayerMovement.spritePlayer.sprite.name == "standLeft_8" 
			|| PlayerMovement.spritePlayer.sprite.name == "standLeft_9") {
			// Standing left covers _0 to _9 only, so a frame named "standLeft_10" would not be
			// grouped and would be stored verbatim by the final else.
			PlayerMovement.statusPlayer = "standLeft";
		} else if (PlayerMovement.spritePlayer.sprite.name == "standRight_0" 
			|| PlayerMovement.spritePlayer.sprite.name == "standRight_1" 
			|| PlayerMovement.spritePlayer.sprite.name == "standRight_2" 
			|| PlayerMovement.spritePlayer.sprite.name == "standRight_3" 
			|| PlayerMovement.spritePlayer.sprite.name == "standRight_4" 
			|| PlayerMovement.spritePlayer.sprite.name == "standRight_5" 
			|| PlayerMovement.spritePlayer.sprite.name == "standRight_6" 
			|| PlayerMovement.spritePlayer.sprite.name == "standRight_7" 
			|| PlayerMovement.spritePlayer.sprite.name == "standRight_8" 
			|| PlayerMovement.spritePlayer.sprite.name == "standRight_9" 
			|| PlayerMovement.spritePlayer.sprite.name == "standRight_10" 
			|| PlayerMovement.spritePlayer.sprite.name == "standRight_11") {
			// Standing right lists twelve frames, _0 to _11, two more than standing left. The two
			// stand groups are therefore not mirror images, and "standRight_11" maps to
			// "standRight" while "standLeft_11" would not map to "standLeft".
			PlayerMovement.statusPlayer = "standRight";
		} else if (PlayerMovement.spritePlayer.sprite.name == "jumpLeft_0" 
			|| PlayerMovement.spritePlayer.sprite.name == "jumpLeft_1" 
			|| PlayerMovement.spritePlayer.sprite.name == "jumpLeft_2" 
			|| PlayerMovement.spritePlayer.sprite.name == "jumpLeft_3" 
			|| PlayerMovement.spritePlayer.sprite.name == "jumpLeft_4" 
			|| PlayerMovement.spritePlayer.sprite.name == "jumpLeft_5" 
			|| PlayerMovement.spritePlayer.sprite.name == "jumpLeft_6" 
			|| PlayerMovement.spritePlayer.sprite.name == "jumpLeft_7" 
			|| PlayerMovement.spritePlayer.sprite.name == "jumpLeft_8" 
			|| PlayerMovement.spritePlayer.sprite.name == "jumpLeft_9" 
			|| PlayerMovement.spritePlayer.sprite.name == "jumpLeft_10" 
			|| PlayerMovement.spritePlayer.sprite.name == "jumpLeft_11" 
			|| PlayerMovement.spritePlayer.sprite.name == "jumpLeft_12" 
			|| PlayerMovement.spritePlayer.sprite.name == "jumpLeft_13") {
			// The jump groups are the longest here, with fourteen frames each from _0 to _13, so
			// "jumpLeft_13" still yields "jumpLeft".
			PlayerMovement.statusPlayer = "jumpLeft";
		} else if (PlayerMovement.spritePlayer.sprite.name == "jumpRight_0" 
			|| PlayerMovement.spritePlayer.sprite.name == "jumpRight_1" 
			|| PlayerMovement.spritePlayer.sprite.name == "jumpRight_2" 
			|| PlayerMovement.spritePlayer.sprite.name == "jumpRight_3" 
			|| PlayerMovement.spritePlayer.sprite.name == "jumpRight_4" 
			|| PlayerMovement.spritePlayer.sprite.name == "jumpRight_5" 
			|| PlayerMovement.spritePlayer.sprite.name == "jumpRight_6" 
			|| PlayerMovement.spritePlayer.sprite.name == "jumpRight_7" 
			|| PlayerMovement.spritePlayer.sprite.name == "jumpRight_8" 
			|| PlayerMovement.spritePlayer.sprite.name == "jumpRight_9" 
			|| PlayerMovement.spritePlayer.sprite.name == "jumpRight_9" 
			|| PlayerMovement.spritePlayer.sprite.name == "jumpRight_10" 
			|| PlayerMovement.spritePlayer.sprite.name == "jumpRight_11" 
			|| PlayerMovement.spritePlayer.sprite.name == "jumpRight_12" 
			|| PlayerMovement.spritePlayer.sprite.name == "jumpRight_13") {
			// Every listed jumpRight frame collapses to one label. For example, "jumpRight_12"
			// sets statusPlayer to "jumpRight", and "jumpRight_14" would fall through to the raw
			// name.
			PlayerMovement.statusPlayer = "jumpRight";
		} else if (PlayerMovement.spritePlayer.sprite.name == "punchLeft_0" 
			|| PlayerMovement.spritePlayer.sprite.name == "punchLeft_1" 
			|| PlayerMovement.spritePlayer.sprite.name == "punchLeft_2" 
			|| PlayerMovement.spritePlayer.sprite.name == "punchLeft_3" 
			|| PlayerMovement.spritePlayer.sprite.name == "punchLeft_4" 
			|| PlayerMovement.spritePlayer.sprite.name == "punchLeft_5" 
			|| PlayerMovement.spritePlayer.sprite.name == "punchLeft_6" 
			|| PlayerMovement.spritePlayer.sprite.name == "punchLeft_7" 
			|| PlayerMovement.spritePlayer.sprite.name == "punchLeft_8" 
			|| PlayerMovement.spritePlayer.sprite.name == "punchLeft_9") {
			// For the player, the punch, shot, guard and damage groups each take exactly ten
			// frames, _0 to _9.
			PlayerMovement.statusPlayer = "punchLeft";
		} else if (PlayerMovement.spritePlayer.sprite.name == "punchRight_0" 
			|| PlayerMovement.spritePlayer.sprite.name == "punchRight_1" 
			|| PlayerMovement.spritePlayer.sprite.name == "punchRight_2" 
			|| PlayerMovement.spritePlayer.sprite.name == "punchRight_3" 
			|| PlayerMovement.spritePlayer.sprite.name == "punchRight_4" 
			|| PlayerMovement.spritePlayer.sprite.name == "punchRight_5" 
			|| PlayerMovement.spritePlayer.sprite.name == "punchRight_6" 
			|| PlayerMovement.spritePlayer.sprite.name == "punchRight_7" 
			|| PlayerMovement.spritePlayer.sprite.name == "punchRight_8" 
			|| PlayerMovement.spritePlayer.sprite.name == "punchRight_9") {
			// The ten right-facing punch frames all become "punchRight".
			PlayerMovement.statusPlayer = "punchRight";
		} else if (PlayerMovement.spritePlayer.sprite.name == "shotLeft_0" 
			|| PlayerMovement.spritePlayer.sprite.name == "shotLeft_1" 
			|| PlayerMovement.spritePlayer.sprite.name == "shotLeft_2" 
			|| PlayerMovement.spritePlayer.sprite.name == "shotLeft_3" 
			|| PlayerMovement.spritePlayer.sprite.name == "shotLeft_4" 
			|| PlayerMovement.spritePlayer.sprite.name == "shotLeft_5" 
			|| PlayerMovement.spritePlayer.sprite.name == "shotLeft_6" 
			|| PlayerMovement.spritePlayer.sprite.name == "shotLeft_7" 
			|| PlayerMovement.spritePlayer.sprite.name == "shotLeft_8" 
			|| PlayerMovement.spritePlayer.sprite.name == "shotLeft_9") {
			// Frames shotLeft_0 to shotLeft_9 become "shotLeft". Every label except the two attack
			// labels is identical to its frame-name prefix.
			PlayerMovement.statusPlayer = "shotLeft";
		} else if (PlayerMovement.spritePlayer.sprite.name == "shotRight_0" 
			|| PlayerMovement.spritePlayer.sprite.name == "shotRight_1" 
			|| PlayerMovement.spritePlayer.sprite.name == "shotRight_2" 
			|| PlayerMovement.spritePlayer.sprite.name == "shotRight_3" 
			|| PlayerMovement.spritePlayer.sprite.name == "shotRight_4" 
			|| PlayerMovement.spritePlayer.sprite.name == "shotRight_5" 
			|| PlayerMovement.spritePlayer.sprite.name == "shotRight_6" 
			|| PlayerMovement.spritePlayer.sprite.name == "shotRight_7" 
			|| PlayerMovement.spritePlayer.sprite.name == "shotRight_8" 
			|| PlayerMovement.spritePlayer.sprite.name == "shotRight_9") {
			// Frames shotRight_0 to shotRight_9 become "shotRight".
			PlayerMovement.statusPlayer = "shotRight";
		} else if (PlayerMovement.spritePlayer.sprite.name == "guardLeft_0" 
			|| PlayerMovement.spritePlayer.sprite.name == "guardLeft_1" 
			|| PlayerMovement.spritePlayer.sprite.name == "guardLeft_2" 
			|| PlayerMovement.spritePlayer.sprite.name == "guardLeft_3" 
			|| PlayerMovement.spritePlayer.sprite.name == "guardLeft_4" 
			|| PlayerMovement.spritePlayer.sprite.name == "guardLeft_5" 
			|| PlayerMovement.spritePlayer.sprite.name == "guardLeft_6" 
			|| PlayerMovement.spritePlayer.sprite.name == "guardLeft_7" 
			|| PlayerMovement.spritePlayer.sprite.name == "guardLeft_8" 
			|| PlayerMovement.spritePlayer.sprite.name == "guardLeft_9") {
			// The ten left-facing guard frames become "guardLeft".
			PlayerMovement.statusPlayer = "guardLeft";
		} else if (PlayerMovement.spritePlayer.sprite.name == "guardRight_0" 
			|| PlayerMovement.spritePlayer.sprite.name == "guardRight_1" 
			|| PlayerMovement.spritePlayer.sprite.name == "guardRight_2" 
			|| PlayerMovement.spritePlayer.sprite.name == "guardRight_3" 
			|| PlayerMovement.spritePlayer.sprite.name == "guardRight_4" 
			|| PlayerMovement.spritePlayer.sprite.name == "guardRight_5" 
			|| PlayerMovement.spritePlayer.sprite.name == "guardRight_6" 
			|| PlayerMovement.spritePlayer.sprite.name == "guardRight_7" 
			|| PlayerMovement.spritePlayer.sprite.name == "guardRight_8" 
			|| PlayerMovement.spritePlayer.sprite.name == "guardRight_9") {
			// The ten right-facing guard frames become "guardRight".
			PlayerMovement.statusPlayer = "guardRight";
		} else if (PlayerMovement.spritePlayer.sprite.name == "damageLeft_0" 
			|| PlayerMovement.spritePlayer.sprite.name == "damageLeft_1" 
			|| PlayerMovement.spritePlayer.sprite.name == "damageLeft_2" 
			|| PlayerMovement.spritePlayer.sprite.name == "damageLeft_3" 
			|| PlayerMovement.spritePlayer.sprite.name == "damageLeft_4" 
			|| PlayerMovement.spritePlayer.sprite.name == "damageLeft_5" 
			|| PlayerMovement.spritePlayer.sprite.name == "damageLeft_6" 
			|| PlayerMovement.spritePlayer.sprite.name == "damageLeft_7" 
			|| PlayerMovement.spritePlayer.sprite.name == "damageLeft_8" 
			|| PlayerMovement.spritePlayer.sprite.name == "damageLeft_9") {
			// The player's damage groups stop at _9, while the opponent's continue to _10. So
			// "damageLeft_10" leaves statusPlayer holding the raw "damageLeft_10", but it gives
			// statusCPU the label "damageLeft".
			PlayerMovement.statusPlayer = "damageLeft";
		} else if (PlayerMovement.spritePlayer.sprite.name == "damageRight_0" 
			|| PlayerMovement.spritePlayer.sprite.name == "damageRight_1" 
			|| PlayerMovement.spritePlayer.sprite.name == "damageRight_2" 
			|| PlayerMovement.spritePlayer.sprite.name == "damageRight_3" 
			|| PlayerMovement.spritePlayer.sprite.name == "damageRight_4" 
			|| PlayerMovement.spritePlayer.sprite.name == "damageRight_5" 
			|| PlayerMovement.spritePlayer.sprite.name == "damageRight_6" 
			|| PlayerMovement.spritePlayer.sprite.name == "damageRight_7" 
			|| PlayerMovement.spritePlayer.sprite.name == "damageRight_8" 
			|| PlayerMovement.spritePlayer.sprite.name == "damageRight_9") {
			// Frames damageRight_0 to damageRight_9 become "damageRight", and a player frame
			// "damageRight_10" is copied through unchanged by the final else.
			PlayerMovement.statusPlayer = "damageRight";
		} else if (PlayerMovement.spritePlayer.sprite.name == "koLeft_0" 
			|| PlayerMovement.spritePlayer.sprite.name == "koLeft_1" 
			|| PlayerMovement.spritePlayer.sprite.name == "koLeft_2" 
			|| PlayerMovement.spritePlayer.sprite.name == "koLeft_3" 
			|| PlayerMovement.spritePlayer.sprite.name == "koLeft_4") {
			// Knockout frames _0 to _4, up to the frame on which the knockdown is handed back.
			PlayerMovement.statusPlayer = "koLeft";
		} else if (PlayerMovement.spritePlayer.sprite.name == "koRight_0" 
			|| PlayerMovement.spritePlayer.sprite.name == "koRight_1" 
			|| PlayerMovement.spritePlayer.sprite.name == "koRight_2" 
			|| PlayerMovement.spritePlayer.sprite.name == "koRight_3" 
			|| PlayerMovement.spritePlayer.sprite.name == "koRight_4") {
			// Right-facing knockout frames use the same five-frame range as koLeft, so "koRight_5"
			// or any later frame falls through to the raw name.
			PlayerMovement.statusPlayer = "koRight";
		} else {
			// As a fallback, any frame not listed above is copied unchanged into statusPlayer, so
			// the field holds either a group label or a full frame name. For example, "koLeft_6"
			// is stored as "koLeft_6", and a comparison against "koLeft" will not match it.
			PlayerMovement.statusPlayer = PlayerMovement.spritePlayer.sprite.name;		
		}

		// The opponent's chain repeats the player's groups and labels against
		// CpuMovement.spriteCPU and writes CpuMovement.statusCPU. It runs only after the player
		// chain completes, so an exception while reading the player's sprite leaves statusCPU at
		// whatever the previous call wrote.
		if (CpuMovement.spriteCPU.sprite.name == "attackRight_0" 
			|| CpuMovement.spriteCPU.sprite.name == "attackRight_1" 
			|| CpuMovement.spriteCPU.sprite.name == "attackRight_2" 
			|| CpuMovement.spriteCPU.sprite.name == "attackRight_3" 
			|| CpuMovement.spriteCPU.sprite.name == "attackRight_4" 
			|| CpuMovement.spriteCPU.sprite.name == "attackRight_5" 
			|| CpuMovement.spriteCPU.sprite.name == "attackRight_6" 
			|| CpuMovement.spriteCPU.sprite.name == "attackRight_7" 
			|| CpuMovement.spriteCPU.sprite.name == "attackRight_8" 
			|| CpuMovement.spriteCPU.sprite.name == "attackRight_9") {
			// As for the player, attack labels are capitalised: "attackRight_0" sets statusCPU to
			// "AttackRight".
			CpuMovement.statusCPU = "AttackRight";
		} else if (CpuMovement.spriteCPU.sprite.name == "attackLeft_0" 
			|| CpuMovement.spriteCPU.sprite.name == "attackLeft_1" 
			|| CpuMovement.spriteCPU.sprite.name == "attackLeft_2" 
			|| CpuMovement.spriteCPU.sprite.name == "attackLeft_3" 
			|| CpuMovement.spriteCPU.sprite.name == "attackLeft_4" 
			|| CpuMovement.spriteCPU.sprite.name == "attackLeft_5" 
			|| CpuMovement.spriteCPU.sprite.name == "attackLeft_6" 
			|| CpuMovement.spriteCPU.sprite.name == "attackLeft_7" 
			|| CpuMovement.spriteCPU.sprite.name == "attackLeft_8" 
			|| CpuMovement.spriteCPU.sprite.name == "attackLeft_9") {
			// Left attack frames _0 to _9 give "AttackLeft", again with a capital A.
			CpuMovement.statusCPU = "AttackLeft";
		} else if (CpuMovement.spriteCPU.sprite.name == "standLeft_0" 
			|| CpuMovement.spriteCPU.sprite.name == "standLeft_1" 
			|| CpuMovement.spriteCPU.sprite.name == "standLeft_2" 
			|| CpuMovement.spriteCPU.sprite.name == "standLeft_3" 
			|| CpuMovement.spriteCPU.sprite.name == "standLeft_4" 
			|| CpuMovement.spriteCPU.sprite.name == "standLeft_5" 
			|| CpuMovement.spriteCPU.sprite.name == "standLeft_6" 
			|| CpuMovement.spriteCPU.sprite.name == "standLeft_7" 
			|| CpuMovement.spriteCPU.sprite.name == "standLeft_8" 
			|| CpuMovement.spriteCPU.sprite.name == "standLeft_9") {
			// Standing left covers ten frames, _0 to _9, as in the player's chain.
			CpuMovement.statusCPU = "standLeft";
		} else if (CpuMovement.spriteCPU.sprite.name == "standRight_0" 
			|| CpuMovement.spriteCPU.sprite.name == "standRight_1" 
			|| CpuMovement.spriteCPU.sprite.name == "standRight_2" 
			|| CpuMovement.spriteCPU.sprite.name == "standRight_3" 
			|| CpuMovement.spriteCPU.sprite.name == "standRight_4" 
			|| CpuMovement.spriteCPU.sprite.name == "standRight_5" 
			|| CpuMovement.spriteCPU.sprite.name == "standRight_6" 
			|| CpuMovement.spriteCPU.sprite.name == "standRight_7" 
			|| CpuMovement.spriteCPU.sprite.name == "standRight_8" 
			|| CpuMovement.spriteCPU.sprite.name == "standRight_9" 
			|| CpuMovement.spriteCPU.sprite.name == "standRight_10" 
			|| CpuMovement.spriteCPU.sprite.name == "standRight_11") {
			// Standing right again spans twelve frames, _0 to _11, matching the player's range.
			CpuMovement.statusCPU = "standRight";
		} else if (CpuMovement.spriteCPU.sprite.name == "jumpLeft_0" 
			|| CpuMovement.spriteCPU.sprite.name == "jumpLeft_1" 
			|| CpuMovement.spriteCPU.sprite.name == "jumpLeft_2" 
			|| CpuMovement.spriteCPU.sprite.name == "jumpLeft_3" 
			|| CpuMovement.spriteCPU.sprite.name == "jumpLeft_4" 
			|| CpuMovement.spriteCPU.sprite.name == "jumpLeft_5" 
			|| CpuMovement.spriteCPU.sprite.name == "jumpLeft_6" 
			|| CpuMovement.spriteCPU.sprite.name == "jumpLeft_7" 
			|| CpuMovement.spriteCPU.sprite.name == "jumpLeft_8" 
			|| CpuMovement.spriteCPU.sprite.name == "jumpLeft_9" 
			|| CpuMovement.spriteCPU.sprite.name == "jumpLeft_10" 
			|| CpuMovement.spriteCPU.sprite.name == "jumpLeft_11" 
			|| CpuMovement.spriteCPU.sprite.name == "jumpLeft_12" 
			|| CpuMovement.spriteCPU.sprite.name == "jumpLeft_13") {
			// The opponent has fourteen jump frames per side, _0 to _13, the same as the player.
			CpuMovement.statusCPU = "jumpLeft";
		} else if (CpuMovement.spriteCPU.sprite.name == "jumpRight_0" 
			|| CpuMovement.spriteCPU.sprite.name == "jumpRight_1" 
			|| CpuMovement.spriteCPU.sprite.name == "jumpRight_2" 
			|| CpuMovement.spriteCPU.sprite.name == "jumpRight_3" 
			|| CpuMovement.spriteCPU.sprite.name == "jumpRight_4" 
			|| CpuMovement.spriteCPU.sprite.name == "jumpRight_5" 
			|| CpuMovement.spriteCPU.sprite.name == "jumpRight_6" 
			|| CpuMovement.spriteCPU.sprite.name == "jumpRight_7" 
			|| CpuMovement.spriteCPU.sprite.name == "jumpRight_8" 
			|| CpuMovement.spriteCPU.sprite.name == "jumpRight_9" 
			|| CpuMovement.spriteCPU.sprite.name == "jumpRight_9" 
			|| CpuMovement.spriteCPU.sprite.name == "jumpRight_10" 
			|| CpuMovement.spriteCPU.sprite.name == "jumpRight_11" 
			|| CpuMovement.spriteCPU.sprite.name == "jumpRight_12" 
			|| CpuMovement.spriteCPU.sprite.name == "jumpRight_13") {
			// The listed jumpRight frames collapse to "jumpRight" for the opponent as well.
			CpuMovement.statusCPU = "jumpRight";
		} else if (CpuMovement.spriteCPU.sprite.name == "punchLeft_0" 
			|| CpuMovement.spriteCPU.sprite.name == "punchLeft_1" 
			|| CpuMovement.spriteCPU.sprite.name == "punchLeft_2" 
			|| CpuMovement.spriteCPU.sprite.name == "punchLeft_3" 
			|| CpuMovement.spriteCPU.sprite.name == "punchLeft_4" 
			|| CpuMovement.spriteCPU.sprite.name == "punchLeft_5" 
			|| CpuMovement.spriteCPU.sprite.name == "punchLeft_6" 
			|| CpuMovement.spriteCPU.sprite.name == "punchLeft_7" 
			|| CpuMovement.spriteCPU.sprite.name == "punchLeft_8" 
			|| CpuMovement.spriteCPU.sprite.name == "punchLeft_9") {
			// The ten left-facing punch frames become "punchLeft".
			CpuMovement.statusCPU = "punchLeft";
		} else if (CpuMovement.spriteCPU.sprite.name == "punchRight_0" 
			|| CpuMovement.spriteCPU.sprite.name == "punchRight_1" 
			|| CpuMovement.spriteCPU.sprite.name == "punchRight_2" 
			|| CpuMovement.spriteCPU.sprite.name == "punchRight_3" 
			|| CpuMovement.spriteCPU.sprite.name == "punchRight_4" 
			|| CpuMovement.spriteCPU.sprite.name == "punchRight_5" 
			|| CpuMovement.spriteCPU.sprite.name == "punchRight_6" 
			|| CpuMovement.spriteCPU.sprite.name == "punchRight_7" 
			|| CpuMovement.spriteCPU.sprite.name == "punchRight_8" 
			|| CpuMovement.spriteCPU.sprite.name == "punchRight_9") {
			// The ten right-facing punch frames become "punchRight".
			CpuMovement.statusCPU = "punchRight";
		} else if (CpuMovement.spriteCPU.sprite.name == "shotLeft_0" 
			|| CpuMovement.spriteCPU.sprite.name == "shotLeft_1" 
			|| CpuMovement.spriteCPU.sprite.name == "shotLeft_2" 
			|| CpuMovement.spriteCPU.sprite.name == "shotLeft_3" 
			|| CpuMovement.spriteCPU.sprite.name == "shotLeft_4" 
			|| CpuMovement.spriteCPU.sprite.name == "shotLeft_5" 
			|| CpuMovement.spriteCPU.sprite.name == "shotLeft_6" 
			|| CpuMovement.spriteCPU.sprite.name == "shotLeft_7" 
			|| CpuMovement.spriteCPU.sprite.name == "shotLeft_8" 
			|| CpuMovement.spriteCPU.sprite.name == "shotLeft_9") {
			// Frames shotLeft_0 to shotLeft_9 become "shotLeft".
			CpuMovement.statusCPU = "shotLeft";
		} else if (CpuMovement.spriteCPU.sprite.name == "shotRight_0" 
			|| CpuMovement.spriteCPU.sprite.name == "shotRight_1" 
			|| CpuMovement.spriteCPU.sprite.name == "shotRight_2" 
			|| CpuMovement.spriteCPU.sprite.name == "shotRight_3" 
			|| CpuMovement.spriteCPU.sprite.name == "shotRight_4" 
			|| CpuMovement.spriteCPU.sprite.name == "shotRight_5" 
			|| CpuMovement.spriteCPU.sprite.name == "shotRight_6" 
			|| CpuMovement.spriteCPU.sprite.name == "shotRight_7" 
			|| CpuMovement.spriteCPU.sprite.name == "shotRight_8" 
			|| CpuMovement.spriteCPU.sprite.name == "shotRight_9") {
			// Frames shotRight_0 to shotRight_9 become "shotRight".
			CpuMovement.statusCPU = "shotRight";
		} else if (CpuMovement.spriteCPU.sprite.name == "guardLeft_0" 
			|| CpuMovement.spriteCPU.sprite.name == "guardLeft_1" 
			|| CpuMovement.spriteCPU.sprite.name == "guardLeft_2" 
			|| CpuMovement.spriteCPU.sprite.name == "guardLeft_3" 
			|| CpuMovement.spriteCPU.sprite.name == "guardLeft_4" 
			|| CpuMovement.spriteCPU.sprite.name == "guardLeft_5" 
			|| CpuMovement.spriteCPU.sprite.name == "guardLeft_6" 
			|| CpuMovement.spriteCPU.sprite.name == "guardLeft_7" 
			|| CpuMovement.spriteCPU.sprite.name == "guardLeft_8" 
			|| CpuMovement.spriteCPU.sprite.name == "guardLeft_9") {
			// The ten left-facing guard frames become "guardLeft".
			CpuMovement.statusCPU = "guardLeft";
		} else if (CpuMovement.spriteCPU.sprite.name == "guardRight_0" 
			|| CpuMovement.spriteCPU.sprite.name == "guardRight_1" 
			|| CpuMovement.spriteCPU.sprite.name == "guardRight_2" 
			|| CpuMovement.spriteCPU.sprite.name == "guardRight_3" 
			|| CpuMovement.spriteCPU.sprite.name == "guardRight_4" 
			|| CpuMovement.spriteCPU.sprite.name == "guardRight_5" 
			|| CpuMovement.spriteCPU.sprite.name == "guardRight_6" 
			|| CpuMovement.spriteCPU.sprite.name == "guardRight_7" 
			|| CpuMovement.spriteCPU.sprite.name == "guardRight_8" 
			|| CpuMovement.spriteCPU.sprite.name == "guardRight_9") {
			// The ten right-facing guard frames become "guardRight".
			CpuMovement.statusCPU = "guardRight";
		} else if (CpuMovement.spriteCPU.sprite.name == "damageLeft_0" 
			|| CpuMovement.spriteCPU.sprite.name == "damageLeft_1" 
			|| CpuMovement.spriteCPU.sprite.name == "damageLeft_2" 
			|| CpuMovement.spriteCPU.sprite.name == "damageLeft_3" 
			|| CpuMovement.spriteCPU.sprite.name == "damageLeft_4" 
			|| CpuMovement.spriteCPU.sprite.name == "damageLeft_5" 
			|| CpuMovement.spriteCPU.sprite.name == "damageLeft_6" 
			|| CpuMovement.spriteCPU.sprite.name == "damageLeft_7" 
			|| CpuMovement.spriteCPU.sprite.name == "damageLeft_8" 
			|| CpuMovement.spriteCPU.sprite.name == "damageLeft_9" 
			|| CpuMovement.spriteCPU.sprite.name == "damageLeft_10") {
			// Unlike the player's chain, the opponent's damage groups include an eleventh frame,
			// _10, so "damageLeft_10" yields "damageLeft" here.
			CpuMovement.statusCPU = "damageLeft";
		} else if (CpuMovement.spriteCPU.sprite.name == "damageRight_0" 
			|| CpuMovement.spriteCPU.sprite.name == "damageRight_1" 
			|| CpuMovement.spriteCPU.sprite.name == "damageRight_2" 
			|| CpuMovement.spriteCPU.sprite.name == "damageRight_3" 
			|| CpuMovement.spriteCPU.sprite.name == "damageRight_4" 
			|| CpuMovement.spriteCPU.sprite.name == "damageRight_5" 
			|| CpuMovement.spriteCPU.sprite.name == "damageRight_6" 
			|| CpuMovement.spriteCPU.sprite.name == "damageRight_7" 
			|| CpuMovement.spriteCPU.sprite.name == "damageRight_8" 
			|| CpuMovement.spriteCPU.sprite.name == "damageRight_9" 
			|| CpuMovement.spriteCPU.sprite.name == "damageRight_10") {
			// Frames damageRight_0 to damageRight_10 all become "damageRight"; "damageRight_11"
			// would not.
			CpuMovement.statusCPU = "damageRight";
		} else if (CpuMovement.spriteCPU.sprite.name == "koLeft_0" 
			|| CpuMovement.spriteCPU.sprite.name == "koLeft_1" 
			|| CpuMovement.spriteCPU.sprite.name == "koLeft_2" 
			|| CpuMovement.spriteCPU.sprite.name == "koLeft_3" 
			|| CpuMovement.spriteCPU.sprite.name == "koLeft_4") {
			// The opponent's knockout frames are grouped over the same _0 to _4 range.
			CpuMovement.statusCPU = "koLeft";
		} else if (CpuMovement.spriteCPU.sprite.name == "koRight_0" 
			|| CpuMovement.spriteCPU.sprite.name == "koRight_1" 
			|| CpuMovement.spriteCPU.sprite.name == "koRight_2" 
			|| CpuMovement.spriteCPU.sprite.name == "koRight_3" 
			|| CpuMovement.spriteCPU.sprite.name == "koRight_4") {
			// The five right-facing knockout frames, _0 to _4, give "koRight".
			CpuMovement.statusCPU = "koRight";
		} else {
			// Any opponent frame outside the listed groups is stored verbatim, so statusCPU can
			// hold names such as "koRight_7" or "damageRight_11", which never equal a group label.
			CpuMovement.statusCPU = CpuMovement.spriteCPU.sprite.name;		
		}
	}
}
