/*
 * Base class for every combatant, driving its Animator. Enemy subclasses override DecideAction.
 * DoAttack raises the attack animation and sets playerAttacking, and AttackEnd clears both and
 * hands control back to BattleController through its WaitAndContinueBattle coroutine. Hurt and
 * death show only as animator flags.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Battler : MonoBehaviour {

	private Animator anim;

	public bool isEnemy;
	/// <summary>
	/// True from DoAttack until AttackEnd; enemy DecideAction overrides check it so that no second
	/// attack starts meanwhile.
	/// </summary>
	public bool playerAttacking;

	public int battlerID;
	public int characterID;
	public int enemyID;
	public int partyID;

	public bool isUnstable;
	public bool wasHealed;
	/// <summary>
	/// When false, GetDamaged leaves the hurt animation off; GadremusEnemy clears it while inside
	/// its capsule.
	/// </summary>
	public bool doGetHurt = true;

	void Start() {

		anim = GetComponent<Animator>();
		anim.SetBool("IsCombat", true);
		if(!isEnemy) {
			anim.SetFloat("Input_X", -1f);
			anim.SetFloat("Input_Y", 1f);
		} else {
			anim.SetFloat("Input_X", 1f);
			anim.SetFloat("Input_Y", -1f);
		}
	}

	public void AttackEnd() {
		playerAttacking = false;
		anim.SetBool("IsAttacking", false);
		StartCoroutine(BattleController.WaitAndContinueBattle());
	}

	public void DoAttack(int attackID) {
		Debug.Log("Current AttackID: " + GetComponent<Animator>().GetInteger("AttackID"));
		Debug.Log("Current isAttacking: " + GetComponent<Animator>().GetBool("IsAttacking"));
		Debug.Log("Attack with attackID " + attackID);

		playerAttacking = true;
		// The animator index is one below the attack ID, matching attackEnabled[attackID - 1] in
		// BattleMenuController.
		GetComponent<Animator>().SetInteger("AttackID", attackID - 1);
		GetComponent<Animator>().SetBool("IsAttacking", true);

		Debug.Log("Attacking 2");
		Debug.Log("Current AttackID: " + GetComponent<Animator>().GetInteger("AttackID"));
		Debug.Log("Current isAttacking: " + GetComponent<Animator>().GetBool("IsAttacking"));
	}

	public void Die() {
		GetComponent<Animator>().SetBool("IsDying", true);
	}

	public void DeathEnd() {
	}

	//Function so that animation can trigger damage to other battlers
	public void DamageTarget() {
		BattleController.DamageTarget();
	}

	public void PlaySound(string soundEffect) {
		Debug.Log("batterl playing sound! " + soundEffect);
		SoundController.PlaySound(soundEffect, true, false);
	}

	public void GetDamaged() {
		if(doGetHurt)
			GetComponent<Animator>().SetBool("IsHurt", true);
	}

	public void DamageEnd() {
		GetComponent<Animator>().SetBool("IsHurt", false);
	}

	public virtual void DecideAction() {

	}

}
