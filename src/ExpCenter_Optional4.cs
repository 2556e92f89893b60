/*
 * Steps an NPC event forward per ContinueEvent call: open it, show the door-console message, then
 * close it.
 */
using UnityEngine;

public class ExpCenter_Optional4 : NPCMovement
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
			EventController.DisplayMessage(Messages_Prologue_TrainingCenterNPCs.MAIA_CONSOLE_OPEN_DOOR, false, 0.1f);
			break;
		// Step 3 ends here and resets eventStep to 0.
		default:
			eventStep = 0;
			EventController.EndEvent();
			break;
		}
	}
}
