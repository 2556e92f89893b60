/*
 * Advances an NPC event one step per ContinueEvent call: start it under this object's name, show
 * two messages in turn, then end it.
 */
using UnityEngine;

public class ExpCenter_Optional1 : NPCMovement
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
			EventController.DisplayMessage(Messages_Prologue_TrainingCenterNPCs.MAIA_SUBJECT_PART1, false, 0.1f);
			break;
		case 3:
			EventController.DisplayMessage(Messages_Prologue_TrainingCenterNPCs.MAIA_SUBJECT_PART2, false, 0.1f);
			break;
		// Reached on step 4; the reset makes the next call begin again at step 1.
		default:
			eventStep = 0;
			EventController.EndEvent();
			break;
		}
	}
}
