/*
 * Advances an NPC event one step per ContinueEvent call: start it, show the broken-console
 * message, then end it.
 */
using UnityEngine;

public class ExpCenter_Optional2 : NPCMovement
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
			EventController.DisplayMessage(Messages_Prologue_TrainingCenterNPCs.MAIA_BROKEN_CONSOLE, false, 0.1f);
			break;
		// Step 3 lands here; resetting to 0 restarts the cycle on the next call.
		default:
			eventStep = 0;
			EventController.EndEvent();
			break;
		}
	}
}
