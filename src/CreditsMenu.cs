using UnityEngine;

public class CreditsMenu : MonoBehaviour {
	//Buttons
	
	//Back to main menu
	public void ReturnToMainMenu () {
		// Forwards to the controller on the object named "Camera".
		GameObject.Find("Camera").GetComponent<CreditsMenuController>().ReturnToMainMenu();
	}

}
