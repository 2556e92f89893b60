using System;
using UnityEngine;

/// <summary>
/// Console event that starts the flashback; after the flashback is seen it ends at once.
/// </summary>
public class ExpCenter6_ConsoleEvent : FloorEvent {

	//This function is the main event function
	public override void ContinueEvent() {

		//Set the next event step and print it
		eventStep++;
		if (DataController.getGameFlag(DataController.FLAG_PROLOGUE_FLASHBACK_SEEN)) eventStep = 0;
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
			StartCoroutine(Wait(0.5f));
			break;
		case 3:
			GameObject.Find(DataController.getActivePlayer()).GetComponent<PlayerMovement>().FaceDirection(PositionController.UP);
			StartCoroutine(Wait(0.5f));
			break;
		case 4:
			GameObject.Find("Camera").GetComponent<CameraFollow>().SetSpeed(0.01f);
			// This slow pan needs ResetSpeed; only the default branch calls it, which step 14
			// skips because the scene changes.
			GameObject.Find("Camera").GetComponent<CameraFollow>().target = GameObject.Find("DystopiaConsole1").transform;
			StartCoroutine(Wait(1.5f));
			break;
		case 5:
			EventController.DisplayMessage(Messages_Prologue_UseConsole.MAIA_FIND_SOMETHING);
			break;
		case 6:
			GameObject.Find(DataController.getActivePlayer()).GetComponent<PlayerMovement>().WalkToTargetForEvent("DystopiaConsole1");
			break;
		case 7:
			GameObject.Find("Camera").GetComponent<CameraFollow>().ResetTarget();
			StartCoroutine(Wait(0.5f));
			break;
		case 8:
			SoundController.PlaySound(SoundController.SND_CONSOLE_POWERON, true, false);
			GameObject.Find("LightActivate").GetComponent<Light>().enabled = true;
			StartCoroutine(Wait(0.5f));
			break;
		case 9:
			GameObject.Find(DataController.getActivePlayer()).GetComponent<PlayerMovement>().PlayAnimation(MaiaAnimations.START_TYPING);
			break;
		case 10:
			// The light is enabled again here, so it is on even if something turned it off during
			// the typing animation.
			GameObject.Find("LightActivate").GetComponent<Light>().enabled = true;
            GameObject.Find(DataController.getActivePlayer()).GetComponent<PlayerMovement>().PlayAnimation(MaiaAnimations.TYPING_LOOP);
			ContinueEvent();
			break;
		case 11:
			// The console sound loops until StopSound at step 12.
			SoundController.PlaySound(SoundController.SND_MAIA_CONSOLE_PRESS, true, true);
			EventController.DisplayMessage(Messages_Prologue_UseConsole.MAIA_ESCAPE_POD);
			break;
		case 12:
			SoundController.StopSound();
			GameObject.Find(DataController.getActivePlayer()).GetComponent<PlayerMovement>().PlayAnimation(MaiaAnimations.STOP_TYPING);
			break;
		case 13:
			EventController.DisplayMessage(Messages_Prologue_UseConsole.MAIA_WHATS_THIS);
			break;
		case 14:
			// Step 14 ends the event and loads the flashback scene; it skips the default branch's
			// camera resets.
			eventStep = 0;
			EventController.EndEvent();
			StartCoroutine(GameObject.Find("Camera").GetComponent<CameraFollow>().ChangeScene("ExpCenter_1_flashback", "MaiaChair2"));
			break;
		default:
			eventStep = 0;
			GameObject.Find("Camera").GetComponent<CameraFollow>().ResetSpeed();
			GameObject.Find("Camera").GetComponent<CameraFollow>().ResetTarget();
			EventController.EndEvent();
			break;
		}

	}

}
