/*
 * Runs a two-button credits menu from keyboard or gamepad. Update reads Submit and vertical input
 * and moves focus between the upper "more info" button and the lower main-menu button. On Submit
 * it either opens the link held by the StatusCheck on the StatusText object or loads the main menu
 * scene. Every focus change swaps sprites loaded from Resources, so the focused button shows the
 * click image and the other shows the normal one.
 */
using UnityEngine;
using UnityEngine.UI;

public class CreditsMenuController : MonoBehaviour {
	
	//Focus ids
	private const short BTN_MORE_INFO = 1;
	private const short BTN_MAIN_MENU = 2;
	
	//Focused button
	short focusedButton;
	
	//Use this for initialization
	void Start () {
		// focusedButton is still its default 0 here, which matches no case in ChangeButtonImage,
		// so only the first button's sprite changes; passing true also plays the move sound at
		// scene load.
		ChangeFocusedButton(BTN_MORE_INFO, true);
	}
	
	//Update is called once per frame
	void Update () {
		if(Input.GetButtonUp("Submit")){
			if(focusedButton == BTN_MORE_INFO){
				GameObject.Find("StatusText").GetComponent<StatusCheck>().OpenLink();
			} else if(focusedButton == BTN_MAIN_MENU){
				ReturnToMainMenu();
			}
		} else if(Input.GetButtonDown("Vertical") && Input.GetAxisRaw("Vertical") > 0) {
			//Move control up
			
			switch(focusedButton){
			case BTN_MORE_INFO:
				//NA
				break;
			case BTN_MAIN_MENU:
				ChangeFocusedButton(BTN_MORE_INFO);
				break;
			}
		} else if(Input.GetButtonDown("Vertical") && Input.GetAxisRaw("Vertical") < 0) {
			//Move control down
			
			switch(focusedButton){
			case BTN_MORE_INFO:
				ChangeFocusedButton(BTN_MAIN_MENU);
				break;
			case BTN_MAIN_MENU:
				//NA
				break;
			}
		}
	}
	
	public void ReturnToMainMenu () {
		Application.LoadLevel("menu_main");
	}
	
	//Change the currently focused button
	private void ChangeFocusedButton(short newFocusedButton, bool playSound = true){
		
		if(playSound){
			SoundController.PlaySound(SoundController.SND_MENU_MOVE);
		}
		
		
		// The old button is reset before the new one is set, so when both ids are equal the
		// focused image is the one that remains.
		ChangeButtonImage(focusedButton, "button_normal" );
		ChangeButtonImage(newFocusedButton, "button_click" );
		
		focusedButton = newFocusedButton;
	}
	
	//Change a buttons image
	private void ChangeButtonImage(int buttonId, string newImage) {
		Sprite buttonImage;
		
		switch(buttonId) {
		case BTN_MORE_INFO:
			buttonImage = Resources.Load("gui/" + newImage, typeof(Sprite)) as Sprite;
			GameObject.Find("Btn_MoreInfo").GetComponent<Image>().sprite = buttonImage;
			break;
		case BTN_MAIN_MENU:
			buttonImage = Resources.Load("gui/" + newImage, typeof(Sprite)) as Sprite;
			GameObject.Find("Btn_MainMenu").GetComponent<Image>().sprite = buttonImage;
			break;
		}
	}
	
}
