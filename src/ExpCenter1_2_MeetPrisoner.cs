using System;
using UnityEngine;

public class ExpCenter1_2_MeetPrisoner : FloorEvent {

	//This function is the main event function
	public override void ContinueEvent() {

		//Set the next event step and print it
		eventStep++;
		// Once the prisoner has been met, every call drops straight into the default branch and
		// ends the event, so the scene plays only once.
		if (DataController.getGameFlag(DataController.FLAG_PROLOGUE_MET_PRISONER)) eventStep = 0;
		Debug.Log("Running event step: " + eventStep);

		//This selection branch runs the entire event
		//It is ran through in a serial order using the eventStep variable
		//In the templates, each step is commented, so avoid modifying the first 10 or so lines of each step
		//Helper functions and variables for each step are in the Event.cs script
		//Random helper functions are in the EventController.cs script
		switch(eventStep) {
		case 1:
			EventController.StartEvent(this.name, EventController.EVENT_TYPE_FLOOR);
			break;
		case 2:
			StartCoroutine(Wait(0.5f));
			break;
		case 3:
			EventController.DisplayMessage(Messages_Prologue_MeetPrisoner.MAN_WHAT_GOING_ON);
			break;
		case 4:
			// The player object is looked up by the active player's name, so this works whichever
			// party member is currently leading.
			GameObject.Find(DataController.getActivePlayer()).GetComponent<PlayerMovement>().FaceDirection(PositionController.LEFT);
			StartCoroutine(Wait(0.5f));
			break;
		case 5:
			// No wait is started here; the walk is expected to call ContinueEvent when the target
			// is reached.
			GameObject.Find(DataController.getActivePlayer()).GetComponent<PlayerMovement>().WalkToTargetForEvent("jailbars");
			break;
		case 6:
			GameObject.Find(DataController.getActivePlayer()).GetComponent<PlayerMovement>().FaceDirection(PositionController.UPLEFT);
			StartCoroutine(Wait(0.5f));
			break;
		case 7:
			EventController.DisplayMessage(Messages_Prologue_MeetPrisoner.MAIA_DONT_KNOW);
			break;
		case 8:
			EventController.DisplayMessage(Messages_Prologue_MeetPrisoner.MAN_WHAT_WRONG);
			break;
		case 9:
			EventController.DisplayMessage(Messages_Prologue_MeetPrisoner.MAIA_DONT_REMEMBER);
			break;
		case 10:
			EventController.DisplayMessage(Messages_Prologue_MeetPrisoner.MAN_DONT_REMEMBER);
			break;
		case 11:
			EventController.DisplayMessage(Messages_Prologue_MeetPrisoner.MAN_BETTER);
			break;
		case 12:
			EventController.DisplayMessage(Messages_Prologue_MeetPrisoner.MAN_RUN_AWAY);
			break;
		case 13:
			// The flag is set before the final ContinueEvent, so that call sees it, resets the
			// step to 0 and ends the event.
			DataController.setGameFlag(DataController.FLAG_PROLOGUE_MET_PRISONER, true);
			ContinueEvent();
			break;
		default:
			eventStep = 0;
			EventController.EndEvent();
			break;
		}

	}
}
