using System;
using UnityEngine;

/// <summary>
/// Soldier ambush: dialogue with Cyrus, then a battle. The flag is not set here, so unless the
/// battle sets it, the trigger can fire again.
/// </summary>
public class ExpCenter3Soldier : FloorEvent {

	//This function is the main event function
	public override void ContinueEvent() {

		//Set the next event step and print it
		eventStep++;
		if (DataController.getGameFlag(DataController.FLAG_PROLOGUE_SOLDIER_ENCOUNTERED)) eventStep = 0;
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
			GameObject.Find("Camera").GetComponent<CameraFollow>().SetSpeed(0.01f);
			// The camera pans slowly to Cyrus and continues at once; the pan is still going during
			// the wait at step 3.
			GameObject.Find("Camera").GetComponent<CameraFollow>().target = GameObject.Find("Cyrus").transform;
			ContinueEvent();
			break;
		case 3:
			StartCoroutine(Wait(0.5f));
			break;
		case 4:
			EventController.DisplayMessage(Messages_Prologue_EncounterSoldier.CYRUS_STOP_MAIA);
			break;
		case 5:
			EventController.DisplayMessage(Messages_Prologue_EncounterSoldier.MAIA_WAIT);
			break;
		case 6:
			EventController.DisplayMessage(Messages_Prologue_EncounterSoldier.MAIA_WHAT_DID_ME);
			break;
		case 7:
			EventController.DisplayMessage(Messages_Prologue_EncounterSoldier.CYRUS_JUST_COME);
			break;
		case 8:
			EventController.DisplayMessage(Messages_Prologue_EncounterSoldier.MAIA_NO);
			break;
		case 9:
			EventController.DisplayMessage(Messages_Prologue_EncounterSoldier.CYRUS_NO_CHOICE);
			break;
		case 10:
			GameObject.Find("Cyrus").GetComponent<NPCMovement>().FaceDirection(PositionController.RIGHT);
			StartCoroutine(Wait(0.5f));
			break;
		case 11:
			EventController.DisplayMessage(Messages_Prologue_EncounterSoldier.CYRUS_RESTRAIN);
			break;
		case 12:
			GameObject.Find("Cyrus").GetComponent<NPCMovement>().FaceDirection(PositionController.UP);
			// The camera is reset before the soldier walks, so it is back on the player when the
			// walk starts.
			GameObject.Find("Camera").GetComponent<CameraFollow>().ResetSpeed();
			GameObject.Find("Camera").GetComponent<CameraFollow>().ResetTarget();
			// The walk target is the active player's object name; its arrival is expected to move
			// the event to step 13.
			GameObject.Find("Enemy_Soldier").GetComponent<NPCMovement>().WalkToTargetForEvent(DataController.getActivePlayer());
			break;
		case 13:
			// The battle index 1 and the soldier's object name are passed to StartBattle.
			StartCoroutine(StartBattle(1, "Enemy_Soldier"));
			break;
		default:
			eventStep = 0;
			EventController.EndEvent();
			break;
		}

	}
}
