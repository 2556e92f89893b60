/*
 * Enemy that targets the player battler picked by BattleController and hits harder after its first
 * attack.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MaiaEnemy : Battler {

	private bool alreadyAttacked;

	public override void DecideAction() {
		Debug.Log("I'm doing an important action!");

		BattleController.SetTargetPreviousPlayerAttacker();

		//And finally, start the attack!
		if(!playerAttacking) {
			// alreadyAttacked is never cleared here, so only the first attack is a 75-damage
			// ATTACK_ONE; every later one is a 100-damage ATTACK_TWO, both with the swipe effect.
			if(alreadyAttacked) {
				BattleController.enemyDamageAmount = 100;
				BattleController.enemyDamageSound = SoundController.SND_MACHINE_GUN;
				BattleController.enemyBattleEffect = BattleEffect.EFFECT_SWIPE_UPWARDS;
				DoAttack(BattleController.ATTACK_TWO);
			} else {
				alreadyAttacked = true;
				BattleController.enemyDamageSound = SoundController.SND_MACHINE_GUN;
				BattleController.enemyBattleEffect = BattleEffect.EFFECT_SWIPE_UPWARDS;
				BattleController.enemyDamageAmount = 75;
				DoAttack(BattleController.ATTACK_ONE);
			}
		}
	}

}
