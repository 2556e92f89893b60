/*
 * Steps through an NPC event on each ContinueEvent call, opening it under this object's name,
 * showing the two prison-cell messages, then closing it.
 */
using UnityEngine;

public class ExpCenter_Optional3 : NPCMovement
{	
	public override void ContinueEvent()
	{
		eventStep++;
		Debug.Log ("Running event step: " + eventStep);
		switch (eventStep) {
		case 1:
			EventController.StartEvent(name, EventController.EVENT_TYPE_NPC);
			break;
		case 2:
			EventController.DisplayMessage(Messages_Prologue_TrainingCenterNPCs.MAIA_PRISON_CELL1, false, 0.1f);
			break;
		case 3:
			EventController.DisplayMessage(Messages_Prologue_TrainingCenterNPCs.MAIA_PRISON_CELL2, false, 0.1f);
			break;
		// Step 4 ends the event and zeroes the counter for the next call.
		default:
			eventStep = 0;
			EventController.EndEvent();
			break;
		}
	}
}
