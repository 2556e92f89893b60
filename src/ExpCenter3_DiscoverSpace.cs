using System;
using UnityEngine;

/// <summary>
/// Floor trigger where the heroine sees she is in space; it runs once, guarded by its flag.
/// </summary>
public class ExpCenter3_DiscoverSpace : FloorEvent {

	//This function is the main event function
	public override void ContinueEvent() {

		//Set the next event step and print it
		eventStep++;
		if (DataController.getGameFlag(DataController.FLAG_PROLOGUE_SPACE_DISCOVERED)) eventStep = 0;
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
			EventController.DisplayMessage(Messages_Prologue_SpaceDiscovery.MAIA_WHAT);
			break;
		case 3:
			// Each turn is followed by a half-second wait so the turn is seen before the next line
			// of dialogue.
			GameObject.Find(DataController.getActivePlayer()).GetComponent<PlayerMovement>().FaceDirection(PositionController.UPRIGHT);
			StartCoroutine(Wait(0.5f));
			break;
		case 4:
			EventController.DisplayMessage(Messages_Prologue_SpaceDiscovery.MAIA_IN_SPACE);
			break;
		case 5:
			GameObject.Find(DataController.getActivePlayer()).GetComponent<PlayerMovement>().FaceDirection(PositionController.DOWNRIGHT);
			StartCoroutine(Wait(0.5f));
			break;
		case 6:
			EventController.DisplayMessage(Messages_Prologue_SpaceDiscovery.MAIA_MUST_LEAVE);
			break;
		case 7:
			// The flag is set before the recursive call, so that call ends the event through the
			// default branch.
			DataController.setGameFlag(DataController.FLAG_PROLOGUE_SPACE_DISCOVERED, true);
			ContinueEvent();
			break;
		default:
			eventStep = 0;
			EventController.EndEvent();
			break;
		}

	}
}
