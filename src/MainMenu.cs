/*
 * Forwards each menu action to the MainMenuController on the object named Camera, which is looked
 * up by name on every call, so the scene needs that object.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenu : MonoBehaviour {

	public void NewGame() {
		GameObject.Find ("Camera").GetComponent<MainMenuController> ().NewGame ();
	}

	public void ShowGames() {
		GameObject.Find ("Camera").GetComponent<MainMenuController> ().ShowGames ();
	}

	public void LoadGame(int gameID) {
		GameObject.Find ("Camera").GetComponent<MainMenuController> ().LoadGame (gameID);
	}
	
	public void QuitGame() {
		GameObject.Find ("Camera").GetComponent<MainMenuController> ().QuitGame ();
	}

}
