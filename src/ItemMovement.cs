using UnityEngine;

/// <summary>
/// Pickup event in two steps. The first ContinueEvent shows a message. The second closes it and
/// hands over the item if it was allowed.
/// </summary>
public class ItemMovement : MonoBehaviour {

	public int itemID = 0;
	public int flagGetItem = 0;
	public int flagGotItem = 0;
	public int textGetItem = 0;
	public int textNoGetItem = 0;

	public string matchingObject;
	public string getSound;

	private bool textDisplayed = false;
	private bool giveItem = false;

	public void SubmitEvent() {
		
		// Once flagGotItem is set, interacting starts no event.
		if (!DataController.getGameFlag(flagGotItem)) {
			
			textDisplayed = false;
			EventController.StartEvent(name, EventController.EVENT_TYPE_ITEM);

		}
	}

	void Start() {
		
		// If the player already got the item, destroy the object.
		if (DataController.getGameFlag (flagGotItem)) {
			// Destroys the object named matchingObject, which need not be this one.
			Destroy (GameObject.Find (matchingObject));
		}
	}
	
	public void ContinueEvent() {

		if (textDisplayed) {

			// Close text box.
			EventController.EndEvent ();

			// Should we give them the item?
			if(giveItem) {

				// You have new mail!
				SoundController.PlaySound(getSound, true, false);
				// Add it to your list.
				DataController.AddItem(itemID);
				// Get rid of the matching registry objectsies.
				Destroy (GameObject.Find (matchingObject));
			}

		} else { 

			if(DataController.getGameFlag(flagGetItem)) {

				// Yep! They can have the item.
				DataController.setGameFlag(flagGotItem, true);

				giveItem = true;
				
				textDisplayed = true;
				EventController.DisplayMessage(Messages_General.ITEM_MESSAGES[textGetItem], false, 0.1f);

			} else {

				// Nope! No soup for you.
				textDisplayed = true;
				EventController.DisplayMessage(Messages_General.ITEM_MESSAGES[textNoGetItem], false, 0.1f);

			}

		}
	}

}
