using System;
using UnityEngine;

/// <summary>
/// NPC talk event with one line of dialogue; any step past 2 resets the counter and ends the event,
/// so it can be replayed.
/// </summary>
public class ExpCenter_Optional8 : NPCMovement {

	//This function is the main event function
	public override void ContinueEvent() {

		//Set the next event step and print it
		eventStep++;
		Debug.Log("Running event step: " + eventStep);

		//This selection branch runs the entire event
		//It is ran through in a serial order using the eventStep variable
		//In the templates, each step is commented, so avoid modifying the first 10 or so lines of each step
		//Helper functions and variables for each step are in the Event.cs script
		//Random helper functions are in the EventController.cs script
		switch(eventStep) {
		case 1:
			EventController.StartEvent(this.name, EventController.EVENT_TYPE_NPC);
			break;
		case 2:
			EventController.DisplayMessage(Messages_Prologue_TrainingCenterNPCs.MAIA_ESCAPE_POD);
			break;
		default:
			// Resetting eventStep to 0 here is what lets the next interaction start again at step
			// 1.
			eventStep = 0;
			EventController.EndEvent();
			break;
		}

	}

}
