/*
 * Runs scripted events through static state shared by every caller. StartEvent records which
 * GameObject drives the event, freezes the active player and static NPCs, and calls ContinueEvent;
 * each later submit press calls ContinueEvent again. ContinueEvent first closes any text on
 * screen, either full-screen text or a message box with speaker and portrait. Once no text is
 * waiting, it hands the step to the component on the GameObject named by currentEvent. SelectItem
 * continues the event with a chosen item, while CloseItemMenu and EndEvent restore the controls,
 * clear the event data and let everyone move again. Whether an object named "SubmitButton" exists
 * decides whether the mobile or non-mobile controls are changed.
 */
using UnityEngine;
using UnityEngine.UI;

public class EventController : MonoBehaviour
{
	/// <summary>
	/// Name of the GameObject that drives the running event, or empty when none runs; StartEvent
	/// accepts a new event only while this is empty.
	/// </summary>
	public static string currentEvent = string.Empty;
	/// <summary>
	/// "Screen" or "Message" for the two text displays, any other value is used as the prefix of a
	/// "&lt;name&gt;_Text" object; empty means no text is waiting.
	/// </summary>
	public static string currentSpeaker = string.Empty;

    /// <summary>
    /// ContinueEvent picks camera and floor events by event name before it looks at the type, so in
    /// this file only the NPC, DOOR and ITEM codes are compared.
    /// </summary>
    public static int EVENT_TYPE_NPC = 1;
    public static int EVENT_TYPE_CAMERA = 2;
    public static int EVENT_TYPE_FLOOR = 3;
    public static int EVENT_TYPE_DOOR = 4;
    public static int EVENT_TYPE_ITEM = 5;

    /// <summary>
    /// Zero after ResetEventData, meaning no type.
    /// </summary>
    public static int currentEventType;

	/// <summary>
	/// While true, ContinueEvent only finishes or closes the shown text instead of advancing the
	/// event.
	/// </summary>
	public static bool waitingForSubmit;
	public static bool itemMenuDisplayed;
	public static bool menuDisplayed;

	/// <summary>
	/// Zero means no item chosen; item ids start at 1, as in DisplayItems.
	/// </summary>
	public static int selectedItem;


    private const float DEFAULT_FADE_TIME = 0.1f;

	/// <summary>
	/// Kept so the closing fade in ContinueEvent uses the same speed as the opening fade.
	/// </summary>
	private static float currentMessageSpeed;
	/// <summary>
	/// Name of the portrait object that was faded in, so ContinueEvent fades out the same side.
	/// </summary>
	private static string currentMessagePortrait;
	/// <summary>
	/// Set when the non-mobile button was used, so ContinueEvent checks again for the mobile
	/// controls and hides them if they now exist.
	/// </summary>
	private static bool checkJoystickAgain;

	/// <summary>
	/// The controls are hidden and the submit button is scaled to 100 before the running-event
	/// check, so this happens even when an event is already running and the new name and type are
	/// ignored. With false, DisableEveryone freezes only NPCs whose moveType is 2.
	/// </summary>
	public static void StartEvent(string eventName, int eventType){
		if (GameObject.Find ("SubmitButton") != null) {
			checkJoystickAgain = false;
			GameObject.Find ("SubmitButton").GetComponent<Image> ().color = new Color (1f, 1f, 1f, 0f);
			GameObject.Find ("SubmitButton").transform.localScale = new Vector3 (100f, 100f, 1f);
			GameObject.Find ("MobileJoystick").GetComponent<Image> ().color = new Color (1f, 1f, 1f, 0f);
			GameObject.Find ("MobileJoystickArrows").GetComponent<RawImage> ().color = new Color (1f, 1f, 1f, 0f);
			GameObject.Find ("SubmitButtonText").GetComponent<Text>().text = string.Empty;
		} else {
			GameObject.Find ("SubmitButtonNonMobile").transform.localScale = new Vector3 (100f, 100f, 1f);
			checkJoystickAgain = true;
		}

		if (currentEvent == string.Empty) {
			currentEvent = eventName;
			currentEventType = eventType;
			DisableEveryone (false);
			ContinueEvent ();
		}
	}

	/// <summary>
	/// Reverses StartEvent: the mobile controls get their alpha back (0.8, arrows 0.5) and the
	/// label "Action", or the non-mobile button shrinks to zero. The data is then cleared and the
	/// same NPCs are re-enabled.
	/// </summary>
	public static void EndEvent(){
		if (GameObject.Find ("SubmitButton") != null) {
			GameObject.Find ("SubmitButton").transform.localScale = new Vector3 (1f, 1f, 1f);
			GameObject.Find ("SubmitButton").GetComponent<Image> ().color = new Color (1f, 1f, 1f, 0.8f);
			GameObject.Find ("MobileJoystick").GetComponent<Image> ().color = new Color (1f, 1f, 1f, 0.8f);
			GameObject.Find ("MobileJoystickArrows").GetComponent<RawImage> ().color = new Color (1f, 1f, 1f, 0.5f);
			GameObject.Find ("SubmitButtonText").GetComponent<Text>().text = "Action";
		} else {
			GameObject.Find ("SubmitButtonNonMobile").transform.localScale = new Vector3 (0f, 0f, 0f);
		}
		ResetEventData ();
		EnableEveryone (false);
	}

	public static void ResetEventData(){
		currentEvent = string.Empty;
		currentEventType = 0;
		selectedItem = 0;
	}

    /// <summary>
    /// The sound is forced even if another effect is playing, and a new "BattleEffect" prefab is
    /// instantiated from Resources on each call.
    /// </summary>
    public static void PlayBattleEffect(Vector2 newPosition, int animationID, string soundEffect)
    {
        SoundController.PlaySound(soundEffect, true);
        GameObject battleEffect = (GameObject)Instantiate(Resources.Load("BattleEffect"));
        battleEffect.GetComponent<BattleEffect>().PlayEffect(newPosition, animationID);

    }	

#region NPC
	//message speaker can only have values of Chief, Diplomat, Soldier, (special), MAIA
	public static void DisplayMessage(MessageText messageText, bool screenMessage = false, float fadeSpeed = DEFAULT_FADE_TIME){
		// Text is taken in the current language from DataController.langID.
		string text = messageText.GetText (DataController.langID);
		//screenMessages don't require a speaker or portrait, and shouldn't ever get DisplayRight
		if (screenMessage) {
			DisplayMessageScreen (text, fadeSpeed);
		} else {
			string speaker = TextController.GetName (messageText.GetSpeaker (), DataController.langID);
			string portrait = messageText.GetPortrait ();
			// Right is the default; the MAIA speaker or any portrait name containing "left" goes
			// left, so a portrait "soldier_left" for a soldier is shown on the left.
			bool displayRight = true;
			//if you aren't the main player, display on right
			if (messageText.GetSpeaker () == TextController.NAME_MAIA || messageText.GetPortrait().Contains("left")) {
				displayRight = false;
			}
			DisplayMessageContent (text, speaker, portrait, fadeSpeed, displayRight);
		}
	}
		
	/// <summary>
	/// Portraits load from "portrait/" plus the given name. Setting currentSpeaker to "Message" and
	/// waitingForSubmit makes the next ContinueEvent finish or close this box.
	/// </summary>
	private static void DisplayMessageContent(string messageText, string messageSpeaker, string messagePortrait, float fadeSpeed, bool displayRight){
		GameObject.Find ("MESSAGE_MENU").GetComponent<ScreenBackground> ().FadeIn (fadeSpeed);
		GameObject.Find ("MessageText").GetComponent<ScreenText> ().FadeIn (fadeSpeed, messageText);
		GameObject.Find ("MessageSpeakerText").GetComponent<ScreenText> ().FadeIn (fadeSpeed, messageSpeaker);
		if (!displayRight) {
			GameObject.Find ("MessagePortraitLeft").GetComponent<ScreenRawImage> ().FadeIn(fadeSpeed, "portrait/" + messagePortrait, 1);
			currentMessagePortrait = "MessagePortraitLeft";
		} else {
			GameObject.Find ("MessagePortraitRight").GetComponent<ScreenRawImage> ().FadeIn(fadeSpeed, "portrait/" + messagePortrait, 1);
			currentMessagePortrait = "MessagePortraitRight";
		}
		currentMessageSpeed = fadeSpeed;

		currentSpeaker = "Message";
		waitingForSubmit = true;
	}

	/// <summary>
	/// Shows only the "ScreenText" object, with no box, speaker or portrait, and marks it as
	/// waiting for submit.
	/// </summary>
	public static void DisplayMessageScreen(string messageText, float fadeSpeed){
		currentMessageSpeed = fadeSpeed;
		GameObject.Find ("ScreenText").GetComponent<ScreenText> ().FadeIn (fadeSpeed, messageText);
		currentSpeaker = "Screen";
		waitingForSubmit = true;
	}
#endregion

    /// <summary>
    /// Scaling the submit button to zero leaves only the item buttons and the cancel button to
    /// press while the menu is open.
    /// </summary>
    public static void DisplayItemMenu(float fadeSpeed)
    {
        GameObject.Find("ITEM_MENU").GetComponent<ScreenBackground>().FadeIn(fadeSpeed);
		GameObject.Find ("ItemMenuTitleText").GetComponent<ScreenText>().FadeIn(fadeSpeed, Messages_General.USE_AN_ITEM.GetText (DataController.langID));
		GameObject.Find ("Btn_CloseItemsText").GetComponent<ScreenText>().FadeIn(fadeSpeed, Messages_General.CANCEL.GetText (DataController.langID));
		if (GameObject.Find ("SubmitButton") != null) {
			GameObject.Find ("SubmitButton").transform.localScale = new Vector3 (0f, 0f, 0f);
		} else {
			GameObject.Find ("SubmitButtonNonMobile").transform.localScale = new Vector3 (0f, 0f, 0f);
		}
        DisplayItems(fadeSpeed);
        itemMenuDisplayed = true;
    }

    /// <summary>
    /// Cancel path: it ends the whole event through EndEvent instead of continuing it.
    /// </summary>
    public static void CloseItemMenu()
    {
        GameObject.Find("ITEM_MENU").GetComponent<ScreenBackground>().FadeOut(DEFAULT_FADE_TIME);
		GameObject.Find ("ItemMenuTitleText").GetComponent<ScreenText>().FadeOut(DEFAULT_FADE_TIME);
		GameObject.Find ("Btn_CloseItemsText").GetComponent<ScreenText>().FadeOut(DEFAULT_FADE_TIME);
		if (GameObject.Find ("SubmitButton") != null) {
			GameObject.Find ("SubmitButton").transform.localScale = new Vector3 (100f, 100f, 1f);
		} else {
			GameObject.Find ("SubmitButtonNonMobile").transform.localScale = new Vector3 (100f, 100f, 1f);
		}
        HideItems();
		//reset the selected character if an item was meant to be used on the selected character
		if(currentEventType == EVENT_TYPE_NPC){
			// Setting eventStep to 0 restarts that NPC's event from its first step next time.
			GameObject.Find(currentEvent).GetComponent<NPCMovement>().eventStep = 0;
		}
        EndEvent();

        itemMenuDisplayed = false;
    }

    /// <summary>
    /// The item is saved before ContinueEvent so the event can branch on selectedItem; the submit
    /// button is grown back so the event's next line can be advanced.
    /// </summary>
    public static void SelectItem(int itemID)
    {
        selectedItem = itemID;
        GameObject.Find("ITEM_MENU").GetComponent<ScreenBackground>().FadeOut(DEFAULT_FADE_TIME);
		GameObject.Find ("ItemMenuTitleText").GetComponent<ScreenText>().FadeOut(DEFAULT_FADE_TIME);
		GameObject.Find ("Btn_CloseItemsText").GetComponent<ScreenText>().FadeOut(DEFAULT_FADE_TIME);
		if (GameObject.Find ("SubmitButton") != null) {
			GameObject.Find ("SubmitButton").transform.localScale = new Vector3 (100f, 100f, 1f);
		} else {
			GameObject.Find ("SubmitButtonNonMobile").transform.localScale = new Vector3 (100f, 100f, 1f);
		}
        HideItems();
        itemMenuDisplayed = false;
        // selectedItem is already set, so the event's next step can read the chosen item.
        ContinueEvent();
    }

    //only show the buttons for the items you currently own
    private static void DisplayItems(float fadeSpeed)
    {
        // Goes through ids 1 to MAX_GAME_ITEMS minus one; for a value of 5 that is ids 1 to 4. A
        // "Btn_Item_<id>" object must exist for each owned id.
        for (int x = 1; x < DataController.MAX_GAME_ITEMS; x++)
        {
            if (DataController.HasItem(x)){
                GameObject.Find("Btn_Item_" + x).GetComponent<ScreenBackground>().FadeIn(fadeSpeed);
            }
        }
    }

    private static void HideItems()
    {
        // Fades out the same owned set that DisplayItems showed, using the default speed.
        for (int x = 1; x < DataController.MAX_GAME_ITEMS; x++)
        {
            if (DataController.HasItem(x))
            {
				GameObject.Find("Btn_Item_" + x).GetComponent<ScreenBackground>().FadeOut(DEFAULT_FADE_TIME);
            }
        }
    }

    //via NPC movement, events that take place that don't tie to the player won't stop the player from moving, causing the camera to bug out
    public static void DisableEveryone(bool disableNPCs){
        // The active player is disabled only if an object with its name is found. Every object
        // tagged "NPC" must have an NPCMovement component, and NPCs with another moveType are
        // disabled only when the flag is true.
        Debug.Log("Disabling everyone!");
        //disable whatever player is active
		if (GameObject.Find(DataController.getActivePlayer())) {
            GameObject.Find(DataController.getActivePlayer()).GetComponent<PlayerMovement>().DisablePlayer();
		}

		//disable NPC who are specifically static
        GameObject[] allNPCs = GameObject.FindGameObjectsWithTag("NPC");
        foreach (GameObject NPC in allNPCs)
        {
            if (NPC.GetComponent<NPCMovement>().moveType == 2 || disableNPCs)
            {
                NPC.GetComponent<NPCMovement>().DisableNPC();
            }

        }
    }

    /// <summary>
    /// With true, every NPC is re-enabled; with false, only those with moveType 2, matching
    /// DisableEveryone.
    /// </summary>
    public static void EnableEveryone(bool disableNPCs) {
       Debug.Log("Enabling everyone!");
        //enable whatever player is active
		if (GameObject.Find(DataController.getActivePlayer())) {
            GameObject.Find(DataController.getActivePlayer()).GetComponent<PlayerMovement>().EnablePlayer();
		}


        GameObject[] allNPCs = GameObject.FindGameObjectsWithTag("NPC");
        foreach (GameObject NPC in allNPCs)
        {
			if (NPC.GetComponent<NPCMovement>().moveType == 2 || disableNPCs)
            {
                NPC.GetComponent<NPCMovement>().EnableNPC();
            }
        }
    }

	/// <summary>
	/// Each call does at most one thing: waiting text comes first, and event dispatch happens only
	/// when no text is waiting. A box still fading in is finished by one press, closed by the next,
	/// and only a third press advances the event.
	/// </summary>
	public static void ContinueEvent(){
		//moves all stuff until the gui text appears (at the 1 second mark). There must be a better way but I don't know it
		if (checkJoystickAgain) {
			checkJoystickAgain = false;
			if (GameObject.Find ("SubmitButton") != null) {
				GameObject.Find ("SubmitButton").GetComponent<Image> ().color = new Color (1f, 1f, 1f, 0f);
				GameObject.Find ("SubmitButton").transform.localScale = new Vector3 (100f, 100f, 1f);
				GameObject.Find ("MobileJoystick").GetComponent<Image> ().color = new Color (1f, 1f, 1f, 0f);
				GameObject.Find ("MobileJoystickArrows").GetComponent<RawImage> ().color = new Color (1f, 1f, 1f, 0f);
				GameObject.Find ("SubmitButtonText").GetComponent<Text>().text = string.Empty;
			} else {
				checkJoystickAgain = true;
				GameObject.Find ("SubmitButtonNonMobile").transform.localScale = new Vector3 (100f, 100f, 1f);
			}
		}

		// A press during the fade-in completes it at once; a press after it fades out and clears
		// the speaker, leaving the next step for a later call.
		if (waitingForSubmit && currentSpeaker != string.Empty) {
			//logic for screen events
			if (currentSpeaker == "Screen") {
				if (GameObject.Find ("ScreenText").GetComponent<ScreenText>().isFading) {
					GameObject.Find ("ScreenText").GetComponent<ScreenText> ().FinishFade ();
				} else {
					GameObject.Find ("ScreenText").GetComponent<ScreenText> ().FadeOut (currentMessageSpeed);
					waitingForSubmit = false;
					currentSpeaker = string.Empty;
				}
			//logic for bubbled message events
			} else if (currentSpeaker == "Message") {
				if (GameObject.Find ("MessageText").GetComponent<ScreenText> ().isFading) {
					GameObject.Find ("MESSAGE_MENU").GetComponent<ScreenBackground> ().FinishFade ();
					GameObject.Find ("MessageText").GetComponent<ScreenText> ().FinishFade ();
					GameObject.Find ("MessageSpeakerText").GetComponent<ScreenText> ().FinishFade ();
					GameObject.Find (currentMessagePortrait).GetComponent<ScreenRawImage> ().FinishFade ();
				} else {
					GameObject.Find ("MESSAGE_MENU").GetComponent<ScreenBackground> ().FadeOut (currentMessageSpeed);
					GameObject.Find ("MessageText").GetComponent<ScreenText> ().FadeOut (currentMessageSpeed);
					GameObject.Find ("MessageSpeakerText").GetComponent<ScreenText> ().FadeOut (currentMessageSpeed);
					GameObject.Find (currentMessagePortrait).GetComponent<ScreenRawImage> ().FadeOut (currentMessageSpeed);
					waitingForSubmit = false;
					currentSpeaker = string.Empty;
				}
			} else {
				//just clear the text and sprite
				GameObject.Find (currentSpeaker + "_Text").GetComponent<Text> ().text = string.Empty;
				waitingForSubmit = false;
				currentSpeaker = string.Empty;
				GameObject.Find (currentEvent).GetComponent<NPCMovement> ().ContinueEvent ();
			}
		} else if (currentEvent == string.Empty) {
			// Reached after EndEvent or before any StartEvent.
			Debug.Log ("Current event is blank! Doing nothing...");
		} else if (currentEvent == "Camera") {
			//this is essentially a hack setup for cutscenes
			GameObject.Find (currentEvent).GetComponent<CameraFollow> ().ContinueEvent ();
        /*
         * this is a floorEvent, not a normal NPC
         */
        } else if (currentEvent.Contains("FloorEvent")){
            // Any event name containing "FloorEvent" goes to a FloorEvent component, whatever its
            // type.
            GameObject.Find(currentEvent).GetComponent<FloorEvent>().ContinueEvent();
        } else if (currentEventType == EVENT_TYPE_DOOR)
        {
            // Door and item types are checked only after the name-based camera and floor cases.
            GameObject.Find(currentEvent).GetComponent<DoorMovement>().ContinueEvent();
        } else if (currentEventType == EVENT_TYPE_ITEM)
        {
            GameObject.Find(currentEvent).GetComponent<ItemMovement>().ContinueEvent();
        } else {
			// Any other event, including type NPC or zero, is sent to an NPCMovement component on
			// the named object.
			GameObject.Find (currentEvent).GetComponent<NPCMovement> ().ContinueEvent ();
		}
	}
}
