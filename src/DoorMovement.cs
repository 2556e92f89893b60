using UnityEngine;

/// <summary>
/// Slides a door by a per-type offset. xMoved and yMoved accumulate how far the current slide has
/// gone, and start again from zero once it lands.
/// </summary>
public class DoorMovement : MonoBehaviour {

	private bool doorOpening = false;
	private bool doorClosing = false;
	public bool doorOpened = false;
	/// <summary>
	/// Distance per frame, not per second.
	/// </summary>
	public float doorSpeed = DOOR_SPEED;
	public bool enablePlayerAfter = true;
	private float xMoved = 0;
	private float yMoved = 0;

	public int flagDoorFound = 0;
	public int flagDoorUnlocked = 0;
	public int lockedDoorText = 0;
	public int itemToUnlock = 0;

	public string linkedDoor;

	public string openSound;

	public int doorType = 0;
	public int conditionToNotStartClosed = 0;

	/// <summary>
	/// Open offsets for doorType 1 to 3. Any other doorType leaves both offsets at 0, so a slide
	/// clamps to zero movement and finishes on its first frame.
	/// </summary>
	private static float RIGHT_OPEN_DIFF_X_1 = 0.843f;
	private static float RIGHT_OPEN_DIFF_Y_1 = 0.444f;
	
	private static float RIGHT_OPEN_DIFF_X_2 = 1.05f;
	private static float RIGHT_OPEN_DIFF_Y_2 = 0f;
	
	private static float RIGHT_OPEN_DIFF_X_3 = 1.05f;
	private static float RIGHT_OPEN_DIFF_Y_3 = 0f;

	private static float DOOR_SPEED = 0.02f;

	void Start() {

		// If the condition is 0 to start closed, or they already left the room, there's no need to do anything.
		if ( (conditionToNotStartClosed != 0 && !DataController.getGameFlag(DataController.FLAG_PROLOGUE_MASARU_LEFT)) ) {

			// Shifts the door by its full open offset once at start, when the condition is set and
			// the prologue flag is not.
			float diffX = 0;
			float diffY = 0;
			
			if (doorType == 1) {
				diffX = RIGHT_OPEN_DIFF_X_1;
				diffY = RIGHT_OPEN_DIFF_Y_1;
			} else if (doorType == 2) {
				diffX = RIGHT_OPEN_DIFF_X_2;
				diffY = RIGHT_OPEN_DIFF_Y_2;
			} else if (doorType == 3) {
				diffX = RIGHT_OPEN_DIFF_X_3;
				diffY = RIGHT_OPEN_DIFF_Y_3;
			}
			
			// Type 3 is mirrored: it moves +x/-y where the other types move -x/+y.
			if (doorType == 3) {
				transform.position = transform.position - new Vector3(-diffX, diffY, 0);
			} else {
				transform.position = transform.position + new Vector3(-diffX, diffY, 0);
			}
		}
	}

	// Update is called once per frame
	void Update () {

		// If the door is opening, continue sliding it.
		if (doorOpening && !doorOpened) {

			float diffX = 0;
			float diffY = 0;

			if (doorType == 1) {
				diffX = RIGHT_OPEN_DIFF_X_1;
				diffY = RIGHT_OPEN_DIFF_Y_1;
			} else if (doorType == 2) {
				diffX = RIGHT_OPEN_DIFF_X_2;
				diffY = RIGHT_OPEN_DIFF_Y_2;
			} else if (doorType == 3) {
				diffX = RIGHT_OPEN_DIFF_X_3;
				diffY = RIGHT_OPEN_DIFF_Y_3;
			}

			// With the default 0.02, each frame moves 0.04 in x and 0.02 in y.
			float xDistance = doorSpeed * 2f; // Need to move double miles to get from LEFT to RIGHT
			float yDistance = doorSpeed;

			// To fix weird 'bob' where it has to go back and forth slightly.
			if ( diffX - xMoved < xDistance) { xDistance = diffX - xMoved; }
			// For types 2 and 3 diffY is 0, so yDistance clamps to 0 every frame and the door
			// slides only along x.
			if ( diffY - yMoved < doorSpeed) { yDistance = diffY - yMoved; }

			xMoved += xDistance;
			yMoved += yDistance;

			if (doorType == 3) {
				transform.position = transform.position - new Vector3(-xDistance, yDistance, 0);
			} else {
				transform.position = transform.position + new Vector3(-xDistance, yDistance, 0);
			}

			// Are we there yet?
			if (xMoved == diffX && yMoved == diffY) {

				// A false value skips re-enabling the player for this one slide and then resets to
				// true.
				if (enablePlayerAfter) {
					GameObject.Find (DataController.getActivePlayer ()).GetComponent<PlayerMovement>().EnablePlayer ();
				} else {
					enablePlayerAfter = true; // Next time we close a door it'll be fine.
				}

				doorOpening = false;
				doorOpened = true;
				xMoved = 0;
				yMoved = 0;
			}

		} else if (doorClosing) {

			float diffX = 0;
			float diffY = 0;
			
			if (doorType == 1) {
				diffX = RIGHT_OPEN_DIFF_X_1;
				diffY = RIGHT_OPEN_DIFF_Y_1;
			} else if (doorType == 2) {
				diffX = RIGHT_OPEN_DIFF_X_2;
				diffY = RIGHT_OPEN_DIFF_Y_2;
			} else if (doorType == 3) {
				diffX = RIGHT_OPEN_DIFF_X_3;
				diffY = RIGHT_OPEN_DIFF_Y_3;
			}

			float xDistance = doorSpeed * 2; // Need to move double miles to get from LEFT to RIGHT
			float yDistance = doorSpeed;

			// To fix weird 'bob' where it has to go back and forth slightly.
			if ( diffX - xMoved < xDistance) { xDistance = diffX - xMoved; }
			if ( diffY - yMoved < doorSpeed) { yDistance = diffY - yMoved; }

			xMoved += xDistance;
			yMoved += yDistance;

			// Signs are the reverse of the opening branch, so the door moves back toward where it
			// started.
			if (doorType == 3) {
				transform.position = transform.position + new Vector3(-xDistance, yDistance, 0);
			} else {
				transform.position = transform.position - new Vector3(-xDistance, yDistance, 0);
			}
			
			// Are we there yet?
			if (xMoved == diffX && yMoved == diffY) {

				if (enablePlayerAfter) {
					GameObject.Find (DataController.getActivePlayer()).GetComponent<PlayerMovement>().EnablePlayer ();
				} else {
					enablePlayerAfter = true; // Next time we close a door it'll be fine.
				}

				doorClosing = false;
				doorOpened = false;
				xMoved = 0;
				yMoved = 0;
			}
		}
	}
	
	// Called when the player does the interact key (Z) on this object.
	public void SubmitEvent() {

		// If the player's sliding it, this won't do anything. Prevents spam.
		if (!doorOpening && !doorOpened) {

			// A flagDoorUnlocked of 0 means the door has no lock.
			if (flagDoorUnlocked == 0 || DataController.getGameFlag(flagDoorUnlocked)) {

				// Disable the player.		
				GameObject.Find (DataController.getActivePlayer ()).GetComponent<PlayerMovement> ().DisablePlayer ();

				// Open the doors.
				OpenDoor(true);

			} else {

				// Start a new event.
				EventController.StartEvent(name, EventController.EVENT_TYPE_DOOR);

			}
		}
	}

	// The player interacted with a door and ContinueEvent is called (examine door)
	public void ContinueEvent() {
		
		// Each call advances the locked-door event. With flagDoorFound set, the first call shows
		// the locked message, the next opens the item menu, and the one after checks the chosen
		// item. A selectedItem of 0 means nothing has been chosen yet.
		if (flagDoorFound != 0 && !DataController.getGameFlag(flagDoorFound)) {

			// First time interacting with this door!
			DataController.setGameFlag(flagDoorFound, true);
			// Let the player know what's up.
			EventController.DisplayMessage(Messages_General.LOCKED_DOOR_MESSAGES[lockedDoorText], false, 0.1f);

		} else if (EventController.selectedItem == 0 && itemToUnlock != 0) { 

			// Haven't opened the item selector yet, so we'll open the item selector.
			EventController.DisplayItemMenu (0.1f);

		} else if (itemToUnlock == 0) { // There's no item to unlock this door! It must be unlocked after we talk to someone or visit a flag.
			
			EventController.EndEvent ();

		} else if (EventController.selectedItem == itemToUnlock) { // We have the item we selected!

			// Unlock the event flag thingamajig.
			DataController.setGameFlag (flagDoorUnlocked, true);

			// Remove the item.
			DataController.RemoveItem (itemToUnlock);

			// End the event (discard the text box)
			EventController.EndEvent ();

			// Now slide the door. Disable the player too.
			GameObject.Find (DataController.getActivePlayer ()).GetComponent<PlayerMovement> ().DisablePlayer ();
			// Sets doorOpening directly instead of calling OpenDoor, so a linked door does not
			// open and enablePlayerAfter keeps its current value.
			doorOpening = true;

			// Play the sound to slide the door.
			SoundController.PlaySound (openSound, true, false);
					
		} else { // We picked the wrong item!

			// So we'll just discard the event now.
			EventController.EndEvent();
				
		}
	}

	/**
	 * Starts doors opening.
	 */
	public void OpenDoor(bool enablePlayerAfter) {

		// Start 'em sliding.
		doorOpening = true;
		
		// Play the sound.
		SoundController.PlaySound (openSound, true, false);
		
		// Only read when the slide completes in Update.
		this.enablePlayerAfter = enablePlayerAfter;
		
		// If there's another door linked to this one, make it open too.
		if (linkedDoor != string.Empty && linkedDoor != null) {
			
			// linkedDoor is a GameObject name and must carry a DoorMovement. Only its flags are
			// set, so it plays no sound and does not pass the open on to its own linked door.
			GameObject.Find (linkedDoor).GetComponent<DoorMovement> ().enablePlayerAfter = enablePlayerAfter;
			GameObject.Find (linkedDoor).GetComponent<DoorMovement> ().doorOpening = true;
			
		}
		
	}

	/**
	 * Starts doors closing.
	 */
	public void CloseDoor(bool enablePlayerAfter) {

		// Start 'em sliding.
		doorClosing = true;
		
		// Play the sound.
		SoundController.PlaySound (openSound, true, false);
		
		this.enablePlayerAfter = enablePlayerAfter;
		
		// If there's another door linked to this one, make it close too.
		if (linkedDoor != string.Empty && linkedDoor != null) {
			
			GameObject.Find (linkedDoor).GetComponent<DoorMovement> ().enablePlayerAfter = enablePlayerAfter;
			GameObject.Find (linkedDoor).GetComponent<DoorMovement> ().doorClosing = true;
			
		}
		
	}

}
