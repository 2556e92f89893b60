/*
 * Bridges UI button callbacks to the BattleMenuController on the object named Camera, which is
 * looked up again on every call. Attack passes false for the arrow flag, and CloseMessage only
 * acts while BattleController is waiting for a submit.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class BattleMenu : MonoBehaviour {

	public void Attack(int attackID) {
		GameObject.Find("Camera").GetComponent<BattleMenuController>().Attack(attackID, false);
	}

	public void SelectEnemyTarget(int enemyID) {
		GameObject.Find("Camera").GetComponent<BattleMenuController>().SelectEnemyTarget(enemyID);
	}

	public void SelectPlayerTarget(int enemyID) {
		GameObject.Find("Camera").GetComponent<BattleMenuController>().SelectPlayerTarget(enemyID);
	}

	public void CancelAttack() {
		GameObject.Find("Camera").GetComponent<BattleMenuController>().CancelAttack();
	}

	public void CloseMessage() {
		//Only close message if we're waiting for it
		if(BattleController.waitingForSubmit) {
			BattleController.CloseMessage();
		} 
	}

}
