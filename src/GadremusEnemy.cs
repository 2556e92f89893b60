/*
 * Scripted boss turn logic driven by private flags. Its first turn puts it in a capsule where it
 * cannot be hurt. Once out, each turn depends on isUnstable and wasHealed: an unstable turn hits
 * itself once and afterwards only shows a message, a healed turn shows two messages before
 * attacking, and any other turn attacks battler 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GadremusEnemy : Battler {

	private bool damagedSelf;
	private bool beganBattle;
	private bool firstEnergyMsg;
	private bool secondEnergyMsg;
	private bool inCapsule = true;
	private int waitCount = 3;

	public override void DecideAction() {
		//And finally, start the attack!
		if(!playerAttacking) {

			if(beganBattle) {

				if(inCapsule) {

					// waitCount starts at 3: the next capsule turn shows the free-me message, the
					// one after just continues, and the third breaks the capsule and makes it
					// hurtable again.
					waitCount--;

					if(waitCount == 0) {
						GameObject.Find("EnemyLightFlash").GetComponent<LightFlash>().FlashLight();
						SoundController.PlaySound(SoundController.SND_GADREMUS_BREAK_CAPSULE, true, false);
						GetComponent<Animator>().SetBool("InCapsule", false);
						doGetHurt = true;

						inCapsule = false;
						BattleController.ContinueBattle();
					} else if(waitCount == 2) {
						BattleController.DisplayMessage(Messages_Prologue_EncounterGadremus.BATTLE_GADREMUS_FREE_ME, 0.1f);
					} else {
						BattleController.ContinueBattle();
					}

				} else if(isUnstable) {

					wasHealed = false;

					//If we already did attack self, show the too much energy message
					if(damagedSelf == true) {
						BattleController.DisplayMessage(Messages_Prologue_EncounterGadremus.BATTLE_GADREMUS_TOO_MUCH_ENERGY, 0.1f);
					} else { //Otherwise, attack self

						// The self-attack aims at its own battlerID for 1 damage and resets both
						// energy messages, so a later healed phase shows them again.
						firstEnergyMsg = false;
						secondEnergyMsg = false;

						BattleController.nextBattlerSame = true;
						damagedSelf = true;
						BattleController.SetTargetID(battlerID);
						BattleController.enemyDamageAmount = 1;
						BattleController.enemyDamageSound = SoundController.SND_ENERGY_BLAST_FIZZLE;
						BattleController.enemyBattleEffect = BattleEffect.EFFECT_GREEN_FIRE_EXPLOSION;
						DoAttack(BattleController.ATTACK_TWO);

					}
				} else if(wasHealed) {
					if(!firstEnergyMsg) {
						firstEnergyMsg = true;
						BattleController.DisplayMessage(Messages_Prologue_EncounterGadremus.BATTLE_GADREMUS_MORE_ENERGY, 0.1f);
					} else if(!secondEnergyMsg) {
						secondEnergyMsg = true;
						BattleController.DisplayMessage(Messages_Prologue_EncounterGadremus.BATTLE_GADREMUS_EVEN_MORE_ENERGY, 0.1f);
					} else {
						DamageMaia();
					}
				} else {

					DamageMaia();

				}

			} else { //Begin battle inside the capsule
				beganBattle = true;
				inCapsule = true;
				doGetHurt = false;

				GetComponent<Animator>().SetBool("InCapsule", true);
				BattleController.ContinueBattle();

			}
		}
	}

	private void DamageMaia() {
		// Clearing damagedSelf lets the next unstable turn hit itself again instead of only
		// showing the energy message.
		damagedSelf = false;
		BattleController.SetTargetID(0);
		BattleController.enemyDamageAmount = 75;
		BattleController.enemyDamageSound = SoundController.SND_ENERGY_BLAST_EXPLODE;
		BattleController.enemyBattleEffect = BattleEffect.EFFECT_GREEN_FIRE_EXPLOSION;
		DoAttack(BattleController.ATTACK_ONE);
	}

}
