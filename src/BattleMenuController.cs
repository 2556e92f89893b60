using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Reads keys during the player's turn and target selection, and keeps the selection arrow in step
/// with the chosen target.
/// </summary>
public class BattleMenuController : MonoBehaviour {

	/* Instance Variables */
	private bool attackSelected;
	private bool showArrow;

	/// <summary>
	/// Index among party members or enemy slots, depending on targetPlayer; -1 means nothing is
	/// selected.
	/// </summary>
	private int selectedEnemyID = -1;

	/* Life Cycle */
	void Start() {

	}

	/* Update Function, Handles User Input */
	void Update() {

		//If we are currently selecting a target for an action, handle input accordingly
		if(BattleController.IsSelectingTarget()) {
			// Submit confirms on release, while arrows move on press, so a single key press is not
			// read twice.
			if(Input.GetButtonUp("Submit")) {

				//If looking for player, pass player ID, else get enemy ID
				if(BattleController.targetPlayer)
					SelectTarget(selectedEnemyID);
				else
					SelectTarget(BattleController.GetEnemyID(BattleController.enemyBattleMembers[selectedEnemyID]));

			} else if(Input.GetButtonUp("Cancel")) {

				attackSelected = false;
				CancelAttack();

			} else if(Input.GetButtonDown("Horizontal") && Input.GetAxisRaw("Horizontal") < 0){

				DecrementSelectedEnemy(selectedEnemyID);

			} else if(Input.GetButtonDown("Horizontal") && Input.GetAxisRaw("Horizontal") > 0) {

				IncrementSelectedEnemy(selectedEnemyID);

			}
		} else if(BattleController.IsPlayersTurn()) { //Otherwise, if it's the player's turn
			// Up, right, down and left map to attacks one, two, three and four; attackEnabled is
			// zero-based, so ATTACK_ONE is index 0.
			if(Input.GetButtonDown("Vertical") && Input.GetAxisRaw("Vertical") > 0) {

				if(BattleController.attackEnabled[0])
					Attack(BattleController.ATTACK_ONE, true);

			} else if(Input.GetButtonDown("Vertical") && Input.GetAxisRaw("Vertical") < 0) {

				if(BattleController.attackEnabled[2])
					Attack(BattleController.ATTACK_THREE, true);

			} else if(Input.GetButtonDown("Horizontal") && Input.GetAxisRaw("Horizontal") < 0) {

				if(BattleController.attackEnabled[3])
					Attack(BattleController.ATTACK_FOUR, true);

			} else if(Input.GetButtonDown("Horizontal") && Input.GetAxisRaw("Horizontal") > 0) {

				if(BattleController.attackEnabled[1])
					Attack(BattleController.ATTACK_TWO, true);

			}
		} else if(BattleController.waitingForSubmit && Input.GetButtonUp("Submit")) {
			BattleController.CloseMessage();
		}
	}

	/// <summary>
	/// Moves the selection to the next living target, wrapping to 0, and recurses past dead ones.
	/// </summary>
	private void IncrementSelectedEnemy(int verifyEnemyID) {
		int numSelectables;

		//Set the number of available selectables, depending on whether or not we are already looking for a player
		if(BattleController.targetPlayer)
			numSelectables = DataController.getPartySize();
		else
			numSelectables = BattleController.numEnemyBattleMembers;

		//Get the next selectable
		int nextSelected = verifyEnemyID + 1;
		// Example: with 3 enemies, moving right from index 2 wraps to 0.
		if(nextSelected >= numSelectables)
			nextSelected = 0;

		bool isDead;
		//See if that member is dead
		if(BattleController.targetPlayer) {
			isDead = DataController.getCharacterList()[BattleController.battleMembers[nextSelected].
				GetComponent<Battler>().characterID].IsDead();
		} else {
			// Enemy battlers follow the party in battleMembers, so the enemy index is offset by
			// the party size.
			isDead = DataController.getEnemyList()[BattleController.battleMembers[DataController.getPartySize() + nextSelected].
				GetComponent<Battler>().characterID].IsDead();
		}

		//Try again by incrementing if it's a different one and is dead
		if(nextSelected != verifyEnemyID && isDead) {
			IncrementSelectedEnemy(nextSelected);
		} else {
			SoundController.PlaySound(SoundController.SND_MENU_MOVE, true, false);
			selectedEnemyID = nextSelected;
			PlaceArrowAtSelectedEnemy();
		}

	}

	/// <summary>
	/// Moves the selection to the previous living target, wrapping to the last index, and skips
	/// dead ones the same way.
	/// </summary>
	private void DecrementSelectedEnemy(int verifyEnemyID) {
		int numSelectables;

		//Set the number of available selectables, depending on whether or not we are already looking for a player
		if(BattleController.targetPlayer)
			numSelectables = DataController.getPartySize();
		else
			numSelectables = BattleController.numEnemyBattleMembers;

		//Get the next selectable
		int nextSelected = verifyEnemyID - 1;
		// Example: with 3 enemies, moving left from index 0 wraps to 2.
		if(nextSelected < 0)
			nextSelected = (numSelectables - 1);

		bool isDead;
		//See if that member is dead
		if(BattleController.targetPlayer) {
			isDead = DataController.getCharacterList()[BattleController.battleMembers[nextSelected].
				GetComponent<Battler>().characterID].IsDead();
		} else {
			isDead = DataController.getEnemyList()[BattleController.battleMembers[DataController.getPartySize() + nextSelected].
				GetComponent<Battler>().characterID].IsDead();
		}

		//Try again by decrementing if it's a different one and is dead
		if(nextSelected != verifyEnemyID && isDead) {
			DecrementSelectedEnemy(nextSelected);
		} else {
			SoundController.PlaySound(SoundController.SND_MENU_MOVE, true, false);
			selectedEnemyID = nextSelected;
			PlaceArrowAtSelectedEnemy();
		}
	}

	/// <summary>
	/// On mobile, targets are picked by tapping, so the arrow is left alone.
	/// </summary>
	private void PlaceArrowAtSelectedEnemy() {
		//Don't try to move the arrow if we're on mobile
		if(!DataController.isMobile) {
			//If we are looking for a player to target, place arrow at that one
			if(BattleController.targetPlayer) {
				GameObject.Find("SelectArrow").transform.position = 
					BattleController.battleMembers[selectedEnemyID].transform.position - new Vector3(1f, 0f, 0f);
			} else {		
				//Else, if we are looking for an enemy, place arrow at the enemy
				GameObject.Find("SelectArrow").transform.position = 
					BattleController.battleMembers[BattleController.enemyBattleMembers[selectedEnemyID] + 
						DataController.getPartySize()].transform.position - new Vector3(1f, 0f, 0f);
			}
		}
	}

	private void HideArrow() {
		// Hidden by moving it far off screen instead of disabling it, so GameObject.Find can still
		// locate it later.
		GameObject.Find("SelectArrow").transform.position = new Vector3(10000, 10000, 0);
	}

	/// <summary>
	/// Picks the first living target; if none is alive, selectedEnemyID keeps its previous value.
	/// </summary>
	private void SetInitialSelectedEnemy() {
		Debug.Log("Setting initial selected enemy ... target player ? " + BattleController.targetPlayer);

		if(BattleController.targetPlayer) {
			//Search through all the battle members in the battle until we find a living player
			for(int i = 0; i < DataController.getPartySize(); i++) {
				if(!DataController.getCharacterList()[BattleController.battleMembers[i].
					GetComponent<Battler>().characterID].IsDead() ) {
						selectedEnemyID = i;
						PlaceArrowAtSelectedEnemy();
						break;
					}
			}
		} else {
			for(int i = 0; i < BattleController.numEnemyBattleMembers; i++) {
				if(!DataController.getEnemyList()[BattleController.battleMembers[DataController.getPartySize() + i].
					GetComponent<Battler>().characterID].IsDead() ) {
					Debug.Log("Setting enemy to " + i);
						selectedEnemyID = i;
						PlaceArrowAtSelectedEnemy();
						Debug.Log("Corresponding Battler is " + BattleController.enemyBattleMembers[selectedEnemyID]);
						break;
					}
			}
		}
	}

	/* Another Function to Handle Attack Selection */
	public void Attack(int attackID, bool showArrow) {
		//If we're looking for input, allow an attack to be selected...
		if(BattleController.IsSelectingTarget() || BattleController.IsPlayersTurn()) {
			//And if this type of attack is even available to the player
			if(BattleController.attackEnabled[attackID - 1]) {
				//As long as we haven't selected one already
				if(!attackSelected) {
					SoundController.PlaySound(SoundController.SND_MENU_OK, true, false);
					BattleController.PlayerAttack(attackID);
					attackSelected = true;
					// Runs after PlayerAttack so that targetPlayer is already set for the chosen
					// attack.
					SetInitialSelectedEnemy();
				} else {
					//If we already selected one, cancel the attack
					attackSelected = false;
					CancelAttack();
				}
			}
		}
	}

	public void CancelAttack() {
		//Only allow to be called if we're currently choosing a target
		if(BattleController.IsSelectingTarget()) {
			SoundController.PlaySound(SoundController.SND_MENU_CANCEL, true, false);
			attackSelected = false;
			HideArrow();
			// Target selection ends before the menu is shown again.
			BattleController.selectingTarget = false;
			BattleController.ShowPlayerMenu();
		}
	}

	public void SelectTarget(int enemyID) {
		Debug.Log("Hey! I'm selecting target " + enemyID);
		//Only allow to be called if we're currently choosing a target
		if(BattleController.IsSelectingTarget()) {
			SoundController.PlaySound(SoundController.SND_MENU_OK, true, false);
			BattleController.SetTargetIDFromEnemyID(enemyID);
			attackSelected = false;
			// Resets selection state so the next attack starts from the first living target.
			selectedEnemyID = -1;
			HideArrow();
		}
	}

	public void SelectPlayerTarget(int enemyID) {
		//Only allow to be called if we're selecting a player
		if(BattleController.IsSelectingTarget() && BattleController.targetPlayer) {
			SelectTarget(enemyID);
		}
	}

	public void SelectEnemyTarget(int enemyID) {
		//Only allow to be called if we're selecting an enemy
		if(BattleController.IsSelectingTarget() && !BattleController.targetPlayer) {
			SelectTarget(enemyID);
		}
	}

}
