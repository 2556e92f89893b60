using System;
using UnityEngine;

/// <summary>
/// Floor trigger near the chair; it guards on its own flag so it fires once per save.
/// </summary>
public class ExpCenter1_MaiaChair : FloorEvent {

	//This function is the main event function
	public override void ContinueEvent() {

		//Set the next event step and print it
		eventStep++;
		if (DataController.getGameFlag(DataController.FLAG_PROLOGUE_MAIACHAIR_FOUND)) eventStep = 0;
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
			GameObject.Find(DataController.getActivePlayer()).GetComponent<PlayerMovement>().FaceDirection(PositionController.UP);
			StartCoroutine(Wait(0.5f));
			break;
		case 3:
			// The slow camera speed makes the pan to the chair visible; it must be restored with
			// ResetSpeed at step 6 or later scenes keep the slow camera.
			GameObject.Find("Camera").GetComponent<CameraFollow>().SetSpeed(0.01f);
			GameObject.Find("Camera").GetComponent<CameraFollow>().target = GameObject.Find("MaiaChair2").transform;
			EventController.DisplayMessage(Messages_Prologue_MaiaChair.MAIA_WAS_HERE_BEFORE);
			break;
		case 4:
			EventController.DisplayMessage(Messages_Prologue_MaiaChair.MAIA_CANT_REMEMBER);
			break;
		case 5:
			// The target is reset one step before the speed so the camera drifts back slowly while
			// the last line is shown.
			GameObject.Find("Camera").GetComponent<CameraFollow>().ResetTarget();
			EventController.DisplayMessage(Messages_Prologue_MaiaChair.MAIA_NOTHING);
			break;
		case 6:
			GameObject.Find("Camera").GetComponent<CameraFollow>().ResetSpeed();
			DataController.setGameFlag(DataController.FLAG_PROLOGUE_MAIACHAIR_FOUND, true);
			ContinueEvent();
			break;
		default:
			eventStep = 0;
			EventController.EndEvent();
			break;
		}

	}
}
