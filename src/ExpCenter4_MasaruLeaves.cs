using System;
using UnityEngine;

/// <summary>
/// Scene where the companion leaves the party behind a closing door.
/// </summary>
public class ExpCenter4_MasaruLeaves : FloorEvent {

	//This function is the main event function
	public override void ContinueEvent() {

		//Set the next event step and print it
		eventStep++;
		if (DataController.getGameFlag(DataController.FLAG_PROLOGUE_MASARU_LEFT)) eventStep = 0;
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
			GameObject.Find("Player_Follow").GetComponent<NPCMovement>().FaceDirection(PositionController.DOWNRIGHT);
			StartCoroutine(Wait(0.7f));
			break;
		case 3:
			GameObject.Find("Player_Main").GetComponent<PlayerMovement>().FaceDirection(PositionController.UPLEFT);
			StartCoroutine(Wait(0.8f));
			break;
		case 4:
			EventController.DisplayMessage(Messages_Prologue_MasaruLeaves.MAIA_MASARU);
			break;
		case 5:
			GameObject.Find("Camera").GetComponent<CameraFollow>().SetSpeed(0.01f);
			GameObject.Find("Camera").GetComponent<CameraFollow>().target = GameObject.Find("Player_Follow").transform;
			GameObject.Find("Player_Follow").GetComponent<NPCMovement>().PlayAnimation(1);
			StartCoroutine(Wait(1.5f));
			break;
		case 6:
			EventController.DisplayMessage(Messages_Prologue_MasaruLeaves.MASARU_ALL_YOURS);
			break;
		case 7:
			EventController.DisplayMessage(Messages_Prologue_MasaruLeaves.MASARU_SORRY);
			break;
		case 8:
			GameObject.Find("Camera").GetComponent<CameraFollow>().target = GameObject.Find("SmallDoor").transform;
			GameObject.Find("SmallDoor").GetComponent<DoorMovement>().CloseDoor(false);
			// Removes the last member, so this expects the companion to be the last one in the
			// party.
			DataController.RemoveLastPartyMember();
			StartCoroutine(Wait(0.6f));
			break;
		case 9:
			// The follower object is destroyed only after the 0.6 second wait, while the camera is
			// on the door; a later Find for "Player_Follow" will then fail.
			Destroy(GameObject.Find("Player_Follow").gameObject);
			EventController.DisplayMessage(Messages_Prologue_MasaruLeaves.MAIA_MASARU_YELL);
			break;
		case 10:
			GameObject.Find("Camera").GetComponent<CameraFollow>().ResetSpeed();
			GameObject.Find("Camera").GetComponent<CameraFollow>().ResetTarget();
			GameObject.Find("Player_Main").GetComponent<PlayerMovement>().FaceDirection(PositionController.RIGHT);
			StartCoroutine(Wait(0.5f));
			break;
		case 11:
			EventController.DisplayMessage(Messages_Prologue_MasaruLeaves.MAIA_CANT_TRUST);
			break;
		case 12:
			DataController.setGameFlag(DataController.FLAG_PROLOGUE_MASARU_LEFT, true);
			ContinueEvent();
			break;
		default:
			eventStep = 0;
			EventController.EndEvent();
			break;
		}

	}
}
