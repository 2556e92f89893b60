/*
 * Runs the title menu from button input. Update reads Submit and Vertical/Horizontal presses each
 * frame and either moves focus among six button ids or acts on the focused one. Focus is shown by
 * swapping sprites loaded from Resources under gui/. ShowGames fills the two save slots from
 * DataController and puts them where the single Load button was, and from then on up/down
 * navigation lands on slot 1 instead of Load. NewGame and LoadGame prepare DataController before
 * starting a ScreenFader coroutine.
 */
using UnityEngine;
using UnityEngine.UI;

public class MainMenuController : MonoBehaviour {

	/// <summary>
	/// Holds one of the BTN_ constants. Start sets it to New Game without changing any sprite.
	/// </summary>
	private short focusedButton; // ID of the main button that is focused

	private const short BTN_NEW_GAME = 1;
	private const short BTN_LOAD_GAME = 2;
	private const short BTN_LOAD_GAME_1 = 3;
	private const short BTN_LOAD_GAME_2 = 4;
	private const short BTN_QUIT_GAME = 5;
	private const short BTN_MORE_INFO = 6;

	/// <summary>
	/// Only Start clears this and only ShowGames sets it, so the slots stay in place for the rest
	/// of the scene once shown.
	/// </summary>
	private bool gamesDisplayed = false;

	// Use this for initialization
	void Start () {
		focusedButton = BTN_NEW_GAME;
		gamesDisplayed = false;
	}

	// Update is called once per frame
	void Update () {

		// Submit acts on release, while navigation acts on press. Because this is one else-if
		// chain, at most one input is handled per frame, and Submit wins.
		if (Input.GetButtonUp ("Submit")) {
			
			if (focusedButton == BTN_NEW_GAME) {
				NewGame();
			} else if (focusedButton == BTN_LOAD_GAME) {
				ShowGames();
				// No move sound here, because ShowGames has already played the OK sound.
				ChangeFocusedButton(BTN_LOAD_GAME_1, false);
			} else if (focusedButton == BTN_LOAD_GAME_1) {
				LoadGame(1);
			} else if (focusedButton == BTN_LOAD_GAME_2) {
				LoadGame(2);
			} else if (focusedButton == BTN_QUIT_GAME) {
				QuitGame();
			} else if (focusedButton == BTN_MORE_INFO) {
				GameObject.Find ("StatusText").GetComponent<StatusCheck>().OpenLink();
			}

		} else if (Input.GetButtonDown ("Vertical") && Input.GetAxisRaw ("Vertical") > 0) {
		
			// Up: any load button goes straight to New Game, and Quit goes to slot 1 or Load
			// depending on whether the slots are shown. New Game and More Info stay where they
			// are.
			switch (focusedButton) {

			case BTN_NEW_GAME:
				break;

			case BTN_LOAD_GAME:
				ChangeFocusedButton(BTN_NEW_GAME);
				break;

			case BTN_LOAD_GAME_1:
				ChangeFocusedButton(BTN_NEW_GAME);
				break;
				
			case BTN_LOAD_GAME_2:
				ChangeFocusedButton(BTN_NEW_GAME);
				break;
				
			case BTN_QUIT_GAME:
				if (gamesDisplayed) { ChangeFocusedButton(BTN_LOAD_GAME_1); }
				else { ChangeFocusedButton(BTN_LOAD_GAME); }
				break;

			}

		} else if (Input.GetButtonDown ("Vertical") && Input.GetAxisRaw ("Vertical") < 0) {
			
			// Down mirrors Up: New Game goes to slot 1 or Load, any load button goes to Quit, and
			// Quit and More Info stay.
			switch (focusedButton) {
				
			case BTN_NEW_GAME:
				if (gamesDisplayed) { ChangeFocusedButton(BTN_LOAD_GAME_1); }
				else { ChangeFocusedButton(BTN_LOAD_GAME); }
				break;

			case BTN_LOAD_GAME:
				ChangeFocusedButton(BTN_QUIT_GAME);
				break;
				
			case BTN_LOAD_GAME_1:
				ChangeFocusedButton(BTN_QUIT_GAME);
				break;
				
			case BTN_LOAD_GAME_2:
				ChangeFocusedButton(BTN_QUIT_GAME);
				break;
				
			case BTN_QUIT_GAME:
				break;
					
			}
		
		} else if (Input.GetButtonDown ("Horizontal") && Input.GetAxisRaw ("Horizontal") < 0) {
		
			// Left: slot 2 goes to slot 1, and every other button goes to More Info. Pressing Left
			// while on More Info refocuses it and plays the move sound again.
			switch (focusedButton) {

			case BTN_LOAD_GAME_2:
				ChangeFocusedButton(BTN_LOAD_GAME_1);
				break;

			default:
				ChangeFocusedButton(BTN_MORE_INFO);
				break;

			}

		} else if (Input.GetButtonDown ("Horizontal") && Input.GetAxisRaw ("Horizontal") > 0) {
		
			// Right only leaves slot 1 or More Info. More Info always returns to New Game,
			// wherever focus came from.
			switch (focusedButton) {

			case BTN_LOAD_GAME_1:
				ChangeFocusedButton(BTN_LOAD_GAME_2);
				break;

			case BTN_MORE_INFO:
				ChangeFocusedButton(BTN_NEW_GAME);
				break;
			}
		}
	}

	/**
	 * Changes the currently-focused button and plays a Move Cursor sound if applicable.
	 */
	void ChangeFocusedButton(short newFocusedButton, bool playSound = true) {

		if (playSound) {
			
			SoundController.PlaySound (SoundController.SND_MENU_MOVE, true, false);

		}

		// Make the previously-set button "not clicked"
		ChangeButtonImage(focusedButton, "button_normal");

		// This runs after the old button is reset, so refocusing the same button still ends on the
		// click sprite.
		ChangeButtonImage (newFocusedButton, "button_click");

		focusedButton = newFocusedButton;

	}

	/// <summary>
	/// Maps an id to its scene object and loads the sprite gui/newImage on every call. An id with
	/// no case changes nothing.
	/// </summary>
	void ChangeButtonImage(int buttonId, string newImage) {

		switch (buttonId) {
			
		case BTN_NEW_GAME:
			GameObject.Find ("Btn_NewGame").GetComponent<Image>().sprite = Resources.Load ("gui/" + newImage, typeof(Sprite)) as Sprite;
			break;

		case BTN_LOAD_GAME:
			GameObject.Find ("Btn_LoadGame").GetComponent<Image>().sprite = Resources.Load ("gui/" + newImage, typeof(Sprite)) as Sprite;
			break;
			
		case BTN_LOAD_GAME_1:
			GameObject.Find ("Btn_LoadGame1").GetComponent<Image>().sprite = Resources.Load ("gui/" + newImage, typeof(Sprite)) as Sprite;
			break;
			
		case BTN_LOAD_GAME_2:
			GameObject.Find ("Btn_LoadGame2").GetComponent<Image>().sprite = Resources.Load ("gui/" + newImage, typeof(Sprite)) as Sprite;
			break;
			
		case BTN_QUIT_GAME:
			GameObject.Find ("Btn_QuitGame").GetComponent<Image>().sprite = Resources.Load ("gui/" + newImage, typeof(Sprite)) as Sprite;
			break;

		case BTN_MORE_INFO:
			GameObject.Find ("Btn_MoreInfo").GetComponent<Image>().sprite = Resources.Load ("gui/" + newImage, typeof(Sprite)) as Sprite;
			break;
		} 
	}

	/*
	 * Configures the game data, sets the next map, and loads the transition scene.
	 */
	public void NewGame() {
		
		SoundController.PlaySound (SoundController.SND_MENU_OK, true, false);

		// getPlayerScene and the fields below are set after newData, so they go with the fresh
		// data.
		DataController.newData ();

		DataController.nextMap = DataController.getPlayerScene ();
		DataController.animationToPlay = "intro";

		StartCoroutine (GameObject.Find ("ScreenFader").GetComponent<ScreenFader> ().FadeAndPlayAnimation ());
	}

	/*
	 * Shows the games that have been saved.
	 */
	public void ShowGames() {

		SoundController.PlaySound (SoundController.SND_MENU_OK, true, false);

		// A chapter of 0 marks an empty slot, which keeps No Data and has its button made
		// non-interactable. For example, chapter 3 gives the label "Chapter 3" with the save date
		// on the next line.
		string game1 = "No Data";
		string game2 = "No Data";

		if (DataController.game1Chapter != 0) { 
			game1 = "Chapter " + DataController.game1Chapter + "\n" + DataController.game1Date; 

			// Party entries are indexes into the character list. A second portrait is shown only
			// when the party has more than one member; otherwise it fades out.
			GameObject.Find ("Save1Player1Portrait").GetComponent<ScreenRawImage>().FadeIn(0.1f, "portrait/" + DataController.getCharacterList()[DataController.game1Party[0]].GetCharacterPortrait(), 1f);
			if (DataController.game1PartySize > 1) {
				GameObject.Find ("Save1Player2Portrait").GetComponent<ScreenRawImage>().FadeIn(0.1f, "portrait/" + DataController.getCharacterList()[DataController.game1Party[1]].GetCharacterPortrait(), 1f);
			} else { 
				GameObject.Find ("Save1Player2Portrait").GetComponent<ScreenRawImage>().FadeOut(0.1f); 
			}
		} else { 
			GameObject.Find ("Btn_LoadGame1").GetComponent<Button>().interactable = false;
		}
		
		if (DataController.game2Chapter != 0) { 
			game2 = "Chapter " + DataController.game2Chapter + "\n" + DataController.game2Date;
			GameObject.Find ("Save2Player1Portrait").GetComponent<ScreenRawImage>().FadeIn(0.1f, "portrait/" + DataController.getCharacterList()[DataController.game2Party[0]].GetCharacterPortrait(), 1f);
			if (DataController.game2PartySize > 1) {
				GameObject.Find ("Save2Player2Portrait").GetComponent<ScreenRawImage>().FadeIn(0.1f, "portrait/" + DataController.getCharacterList()[DataController.game2Party[1]].GetCharacterPortrait(), 1f);
			} else { 
				GameObject.Find ("Save2Player2Portrait").GetComponent<ScreenRawImage>().FadeOut(0.1f); 
			}
		} else { 
			GameObject.Find ("Btn_LoadGame2").GetComponent<Button>().interactable = false;
		}

		GameObject.Find ("Btn_LoadGame1_Txt").GetComponent<Text>().text = game1;
		GameObject.Find ("Btn_LoadGame2_Txt").GetComponent<Text>().text = game2;

		// The slot group takes the Load button's local position, and the Load button is then sent
		// far off screen in world coordinates.
		GameObject.Find ("Games").transform.localPosition = GameObject.Find ("Btn_LoadGame").transform.localPosition;
		GameObject.Find ("Btn_LoadGame").transform.position = new Vector2(10000,10000);
		gamesDisplayed = true;
	}

	/*
	 * Loads the game data. If no data for that save, plays the "cancel" sound.
	 * 
	 * <param name="gameID" type="int">ID of the file to load: 1 or 2.</param>
	 */
	public void LoadGame(int gameID) {

		// The slot is checked again here because keyboard navigation ignores interactable, so
		// focus can reach an empty slot. Any id other than 1 or 2 gets the cancel sound.
		if ((gameID == 1 && DataController.game1Chapter != 0)
		    || (gameID == 2 && DataController.game2Chapter != 0)) {
			
			SoundController.PlaySound (SoundController.SND_MENU_OK, true, false);

			DataController.loadData(gameID);

			StartCoroutine (GameObject.Find ("ScreenFader").GetComponent<ScreenFader>().FadeAndLoadLevel ());

		} else {
			
			SoundController.PlaySound (SoundController.SND_MENU_CANCEL, true, false);

		}

	}

	/*
	 * Closes the game while playing the "cancel" sound.
	 */
	public void QuitGame() {

		SoundController.PlaySound (SoundController.SND_MENU_CANCEL, true, false);

		// Application.Quit does nothing in the editor.
		Application.Quit ();
	}
}
