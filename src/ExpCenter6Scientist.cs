using System;
using UnityEngine;

public class ExpCenter6Scientist : NPCMovement {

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
			// The first talk sets the flag and gives the long greeting; later talks give the short
			// job line.
			if (DataController.getGameFlag(DataController.FLAG_PROLOGUE_SCIENTIST_SPOKEN)) {
				EventController.DisplayMessage(Messages_Prologue_FindSurvivor.SURVIVOR_JOB);
			}
			else {
				DataController.setGameFlag(DataController.FLAG_PROLOGUE_SCIENTIST_SPOKEN, true);
				EventController.DisplayMessage(Messages_Prologue_FindSurvivor.SURVIVOR_WAIT);
			}
			break;
		case 3:
			// The card is offered only after the locked door was found and while the card is not
			// yet held.
			if (DataController.getGameFlag(DataController.FLAG_PROLOGUE_LOCKED_DOOR_FOUND) && !DataController.getGameFlag(DataController.FLAG_PROLOGUE_ACCESS_CARD_FOUND)) {
				EventController.DisplayMessage(Messages_Prologue_FindSurvivor.MAIA_HAVE_ACCESS);
			}
			else {
				// Set to -1 so the next increment gives 0 and the default branch ends the event.
				eventStep = -1;
				ContinueEvent();
			}
			break;
		case 4:
			EventController.DisplayMessage(Messages_Prologue_FindSurvivor.SURVIVOR_GIVE_ACCESS);
			break;
		case 5:
			SoundController.PlaySound(SoundController.SND_GET_ACCESS_CARD, true, false);
			// The flag is set before the item is added, so a repeat talk cannot give a second
			// card.
			DataController.setGameFlag(DataController.FLAG_PROLOGUE_ACCESS_CARD_FOUND, true);
			DataController.AddItem(DataController.ITEM_ACCESS_CARD);
			ContinueEvent();
			break;
		default:
			eventStep = 0;
			EventController.EndEvent();
			break;
		}
		
	}
	
}
