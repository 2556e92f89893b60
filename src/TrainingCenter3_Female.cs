using UnityEngine;

/// <summary>
/// NPC that starts its event when talked to and shows one line. On the next call it resets
/// eventStep to 0 and ends, so each talk repeats the same line.
/// </summary>
public class TrainingCenter3_Female : NPCMovement {

	public override void ContinueEvent () 
	{
		eventStep++;
		
		Debug.Log("Running event step: " + eventStep);
		switch (eventStep) {
		case 1:
			EventController.StartEvent(this.name,EventController.EVENT_TYPE_NPC);
			break;
		case 2:
			EventController.DisplayMessage(Messages_Prologue_TrainingCenterNPCs.FEMALE_NPC,false,0.1f);
			break;
		default:
			eventStep = 0;
			EventController.EndEvent();
			break;
		}
	}
}
