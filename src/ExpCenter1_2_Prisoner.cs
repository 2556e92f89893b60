using System;
using UnityEngine;

/// <summary>
/// Prisoner NPC; talking to him after the floor event only repeats one line.
/// </summary>
public class ExpCenter1_2_Prisoner : NPCMovement {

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
			EventController.DisplayMessage(Messages_Prologue_MeetPrisoner.MAN_GET_OUT);
			break;
		default:
			eventStep = 0;
			EventController.EndEvent();
			break;
		}

	}
}
