using System;
using UnityEngine;

/// <summary>
/// Camera-driven flashback scene that ends by loading another scene instead of returning control.
/// </summary>
public class ExpCenter1FlashbackCamera : CameraFollow {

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
			EventController.StartEvent(this.name, EventController.EVENT_TYPE_CAMERA);
			// Animation indices are those of the scientist and Cyrus animators, not shared
			// constants.
			GameObject.Find("Scientist").GetComponent<NPCMovement>().PlayAnimation(3);
			GameObject.Find("Cyrus").GetComponent<NPCMovement>().PlayAnimation(1);
			GameObject.Find("Camera").GetComponent<CameraFollow>().SetSpeed(0.01f);
			GameObject.Find("Camera").GetComponent<CameraFollow>().target = GameObject.Find("Scientist").transform;
			SetZoomAmount(1.0f);
			SoundController.PlaySong("song_spacelab_idle", true);
			break;
		case 2:
			StartCoroutine(Wait(1.5f));
			break;
		case 3:
			// Steps 3 and 5 advance immediately and act only as spacers in the step order.
			ContinueEvent();
			break;
		case 4:
			EventController.DisplayMessage(Messages_Prologue_UseConsole.DOCTOR_READY);
			break;
		case 5:
			ContinueEvent();
			break;
		case 6:
			GameObject.Find("Camera").GetComponent<CameraFollow>().target = GameObject.Find("Cyrus").transform;
			StartCoroutine(Wait(1));
			break;
		case 7:
			EventController.DisplayMessage(Messages_Prologue_UseConsole.CYRUS_DOIT);
			break;
		case 8:
			GameObject.Find("Scientist").GetComponent<NPCMovement>().PlayAnimation(4);
			GameObject.Find("Camera").GetComponent<CameraFollow>().target = GameObject.Find("Scientist").transform;
			StartCoroutine(Wait(1.5f));
			break;
		case 9:
			// The flag must be set before the scene change, because the console scene checks it on
			// load to decide which event to run.
			DataController.setGameFlag(DataController.FLAG_PROLOGUE_FLASHBACK_SEEN, true);
			eventStep = 0;
			EventController.EndEvent();
			// EndEvent and the step reset come first so no event is left running while the scene
			// loads.
			StartCoroutine(ChangeScene("ExpCenter_6_2", "consoleTarget"));
			break;
		default:
			eventStep = 0;
			EventController.EndEvent();
			break;
		}

	}

}
