/*
 * Enemy that aims at the player battler chosen by BattleController and varies its attack by
 * counting turns.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GCACaptainEnemy : Battler {

	public int attackCount;

	public override void DecideAction() {
		BattleController.SetTargetPreviousPlayerAttacker();
		//And finally, start the attack!
		if(!playerAttacking) {

			attackCount++;
			// The counter rises only when an attack starts: turns 1 and 2 fire for 20, and turn 3
			// resets it to 0 and fires a 75-damage ATTACK_TWO, repeating every third attack.
			if(attackCount > 2) {
				attackCount = 0;
				BattleController.enemyDamageAmount = 75;
				BattleController.enemyDamageSound = SoundController.SND_SINGLE_GUNSHOT;
				BattleController.enemyBattleEffect = 4;
				DoAttack(BattleController.ATTACK_TWO);
			} else {
				BattleController.enemyDamageSound = SoundController.SND_MACHINE_GUN;
				BattleController.enemyBattleEffect = BattleEffect.EFFECT_THREE_GUNSHOTS;
				BattleController.enemyDamageAmount = 20;
				DoAttack(BattleController.ATTACK_ONE);
			}
		}
	}

}
