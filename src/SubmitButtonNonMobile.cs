using UnityEngine;


//On non-mobile platforms, this allows the player to use a submit button to perform actions
//On mobile devices, players can tap the detection circle in the game to perform the same function as the 'submit' button on non-mobile devices

public class SubmitButtonNonMobile : MonoBehaviour {

	public void ProcessSubmitButton () {
		// Needs an object named "Player_Main" with a PlayerMovement in the scene, or this throws.
		GameObject.Find("Player_Main").GetComponent<PlayerMovement>().ProcessSubmitButton();
	}

}
