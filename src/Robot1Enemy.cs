/*
 * Enemy that targets the player battler picked by BattleController and, unless already attacking,
 * starts a 20-damage machine-gun ATTACK_ONE; the Debug.Log calls trace how far each turn got.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Robot1Enemy : Battler {

	public override void DecideAction() {
		Debug.Log("Deciting action 1.");
		BattleController.SetTargetPreviousPlayerAttacker();
		Debug.Log("Deciting action 2.");
		//And finally, start the attack!
		if(!playerAttacking) {
			Debug.Log("Deciting action 3.");
			BattleController.enemyDamageAmount = 20;
			BattleController.enemyDamageSound = SoundController.SND_MACHINE_GUN;
			BattleController.enemyBattleEffect = BattleEffect.EFFECT_THREE_GUNSHOTS;
			Debug.Log("Deciting action 4.");
			DoAttack(BattleController.ATTACK_ONE);
		}
	}

}
