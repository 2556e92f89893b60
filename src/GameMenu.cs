/*
 * Forwards UI button callbacks to the GameMenuController on the object named Camera, passing any
 * save, item, character, skill or language id through unchanged. The saving, item, skill and
 * language screens are all reached through these methods. Each method looks the object up by name
 * on every call, so a scene with no Camera object carrying that component throws at the click
 * rather than at load. Keep these method names and int signatures stable, since the button
 * bindings refer to them.
 */
using UnityEngine;

public class GameMenu : MonoBehaviour {

	//Buttons
	
	public void ConfirmSave() {
		GameObject.Find("Camera").GetComponent<GameMenuController>().ConfirmSave();
	}
	public void CancelSave() {
		GameObject.Find("Camera").GetComponent<GameMenuController>().CancelSave();
	}
	public void SelectSaveGame(int gameID) {
		GameObject.Find("Camera").GetComponent<GameMenuController>().SelectSaveGame(gameID);
	}
	public void ShowSaveGames() {
		GameObject.Find("Camera").GetComponent<GameMenuController>().ShowSaveGames();
	}
	public void ShowMenu() {
		GameObject.Find("Camera").GetComponent<GameMenuController>().ShowMenu();
	}
	
	//Cancel buttons
	public void CancelButton() {
		GameObject.Find("Camera").GetComponent<GameMenuController>().CancelButton();
	}
	
	public void CancelItemMenu() {
		GameObject.Find("Camera").GetComponent<GameMenuController>().CancelItemMenu();
	}
	
	//Use item
	public void UseItem(int itemID) {
		GameObject.Find("Camera").GetComponent<GameMenuController>().UseItem(itemID);
	}
	
	//Skills
	public void ShowSkills(int characterID) {
		GameObject.Find("Camera").GetComponent<GameMenuController>().ShowSkills(characterID);
	}
	public void AddSkillPoint(int skillID) {
		GameObject.Find("Camera").GetComponent<GameMenuController>().AddSkillPoint(skillID);
	}
	public void SubSkillPoint(int skillID) {
		GameObject.Find("Camera").GetComponent<GameMenuController>().SubSkillPoint(skillID);
	}
	
	//Language
	public void ShowLanguages () {
		GameObject.Find("Camera").GetComponent<GameMenuController>().ShowLanguages();
	}
	public void ChangeLanguage (int langID) {
		GameObject.Find("Camera").GetComponent<GameMenuController>().ChangeLanguage(langID);
	}
	
}
