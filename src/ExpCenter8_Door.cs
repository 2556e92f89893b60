/*
 * Runs the floor-triggered scene with the visitor behind the door as numbered steps, advanced by
 * one on each ContinueEvent call. The camera is slowed and moved between the escape pod, the
 * player and Door1, with a shake and a song swap in the middle. The last step sets the
 * visitor-found flag. From then on every call ends the event at once, so the scene plays only one
 * time.
 */
using UnityEngine;

public class ExpCenter8_Door : FloorEvent {


	public override void ContinueEvent () 
	{
		eventStep++;

		// Worked trace: step 19 sets this flag and calls ContinueEvent. eventStep becomes 20, this
		// check sets it to 0, and the default branch ends the event.
		if(DataController.getGameFlag(DataController.FLAG_PROLOGUE_VISITOR_FOUND))
		{
			eventStep = 0;
		}

		Debug.Log("Running event step: " + eventStep);
		switch (eventStep) {
		
		case 1:
			EventController.StartEvent(this.name,EventController.EVENT_TYPE_FLOOR);
			break;
		case 2:
			StartCoroutine(Wait(.5f));
			break;
		case 3:
			GameObject.Find("Camera").GetComponent<CameraFollow>().SetSpeed(0.01f);
			GameObject.Find("Camera").GetComponent<CameraFollow>().target = GameObject.Find("EscapePod_1").transform;
			StartCoroutine(Wait(.5f));
			break;
		case 4:
			GameObject.Find("Visitor").GetComponent<NPCMovement>().FaceDirection(PositionController.DOWN);
			EventController.DisplayMessage(Messages_Prologue_CapsuleVisitor.VISITOR_HELP_YOU,false,0.1f);
			break;
		case 5:
			// Only the target is reset here, so the slow speed from step 3 still applies when step
			// 13 pans to Door1. Step 15 resets both.
			GameObject.Find("Camera").GetComponent<CameraFollow>().ResetTarget();
			GameObject.Find(DataController.getActivePlayer()).GetComponent<PlayerMovement>().FaceDirection(PositionController.UP);
			EventController.DisplayMessage(Messages_Prologue_CapsuleVisitor.MAIA_USE_POD,false,0.1f);
			break;
		case 6:
			GameObject.Find(DataController.getActivePlayer()).GetComponent<PlayerMovement>().PlayAnimation(3);
			// The shake is started and stopped through the ExpCenter2Camera component on the
			// Camera object, so that component must be present in this scene. Step 10 stops the
			// shake and restores the spacelab song.
			GameObject.Find("Camera").GetComponent<ExpCenter2Camera>().Shake(0.05f,-1);
			SoundController.PlaySong("song_gadremustalks",true);
			StartCoroutine(Wait(1));
			break;
		case 7:
			EventController.DisplayMessage(Messages_Prologue_CapsuleVisitor.GADREMUS_MAIA,true,0.02f);
			break;
		case 8:
			EventController.DisplayMessage(Messages_Prologue_CapsuleVisitor.GADREMUS_ALMOST_THERE,true,0.02f);
			break;
		case 9:
			StartCoroutine(Wait(0.5f));
			break;
		case 10:
			GameObject.Find("Camera").GetComponent<ExpCenter2Camera>().StopShake();
			SoundController.PlaySong("song_spacelab",true);
			StartCoroutine(Wait(.5f));
			break;
		case 11:
			GameObject.Find(DataController.getActivePlayer()).GetComponent<PlayerMovement>().PlayAnimation(4);
			break;
		case 12:
			EventController.DisplayMessage(Messages_Prologue_CapsuleVisitor.MAIA_FIND_YOU,false,0.1f);
			break;
		case 13:
			GameObject.Find(DataController.getActivePlayer()).GetComponent<PlayerMovement>().FaceDirection(PositionController.RIGHT);
			GameObject.Find("Camera").GetComponent<CameraFollow>().target = GameObject.Find("Door1").transform;
			StartCoroutine(Wait(1));
			break;
		case 14:
			EventController.DisplayMessage(Messages_Prologue_CapsuleVisitor.VISITOR_YES,false,0.1f);
			break;
		case 15:
			GameObject.Find("Camera").GetComponent<CameraFollow>().ResetSpeed();
			GameObject.Find("Camera").GetComponent<CameraFollow>().ResetTarget();
			GameObject.Find(DataController.getActivePlayer()).GetComponent<PlayerMovement>().FaceDirection(PositionController.UP);
			StartCoroutine(Wait(0.5f));
			break;
		case 16:
			EventController.DisplayMessage(Messages_Prologue_CapsuleVisitor.MAIA_CAN_OPEN_DOOR,false,0.1f);
			break;
		case 17:
			EventController.DisplayMessage(Messages_Prologue_CapsuleVisitor.VISITOR_LEFT_LUNCH,false,0.1f);
			break;
		case 18:
			EventController.DisplayMessage(Messages_Prologue_CapsuleVisitor.MAIA_FIND_LUNCH,false,0.1f);
			break;
		case 19:
			// The flag is set before the recursive call so that the check at the top ends the
			// event instead of running a step 20.
			DataController.setGameFlag(DataController.FLAG_PROLOGUE_VISITOR_FOUND,true);
			ContinueEvent();
			break;
		default:
			eventStep = 0;
			EventController.EndEvent();
			break;
		}
	}
}
