/*
 * Enemy turn logic: aims at the player battler picked by BattleController and, unless an attack is
 * already running, starts a fixed 25-damage machine-gun attack.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class BasicEnemy : Battler {

	public override void DecideAction() {
		BattleController.SetTargetPreviousPlayerAttacker();

		//And finally, start the attack!
		if(!playerAttacking) {
			BattleController.enemyDamageAmount = 25;
			BattleController.enemyDamageSound = SoundController.SND_MACHINE_GUN;
			BattleController.enemyBattleEffect = BattleEffect.EFFECT_THREE_GUNSHOTS;
			DoAttack(BattleController.ATTACK_ONE);
		}
	}

}
