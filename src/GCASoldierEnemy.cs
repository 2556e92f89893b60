/*
 * Enemy that targets the player battler picked by BattleController and, unless already attacking,
 * fires a 20-damage machine-gun attack with the three-gunshot effect.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GCASoldierEnemy : Battler {

	public override void DecideAction() {
		BattleController.SetTargetPreviousPlayerAttacker();
		//And finally, start the attack!
		if(!playerAttacking) {
			BattleController.enemyDamageAmount = 20;
			BattleController.enemyDamageSound = SoundController.SND_MACHINE_GUN;
			BattleController.enemyBattleEffect = BattleEffect.EFFECT_THREE_GUNSHOTS;
			DoAttack(BattleController.ATTACK_ONE);
		}
	}

}
