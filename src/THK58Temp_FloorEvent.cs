using UnityEngine;

/// <summary>
/// Floor event that turns the player upward, pans the camera slowly to LookAtMe for five seconds,
/// then resets the camera and ends. While the space-discovered flag is set, every call ends the
/// event at once.
/// </summary>
public class THK58Temp_FloorEvent : FloorEvent {
	
	public override void ContinueEvent () 
	{
		eventStep++;
		
		if(DataController.getGameFlag(DataController.FLAG_PROLOGUE_SPACE_DISCOVERED))
		{
			eventStep = 0;
		}
		
		Debug.Log("Running event step: " + eventStep);
		switch (eventStep) 
		{
		case 1:
			EventController.StartEvent(this.name,EventController.EVENT_TYPE_FLOOR);
			break;
		case 2:
			GameObject.Find(DataController.getActivePlayer()).GetComponent<PlayerMovement>().FaceDirection(PositionController.UP);
			StartCoroutine(Wait(.5f));
			break;
		case 3:
			GameObject.Find("Camera").GetComponent<CameraFollow>().SetSpeed(0.01f);
			GameObject.Find("Camera").GetComponent<CameraFollow>().target = GameObject.Find("LookAtMe").transform;
			StartCoroutine(Wait(5));
			break;
		case 4:
			GameObject.Find("Camera").GetComponent<CameraFollow>().ResetTarget();
			GameObject.Find("Camera").GetComponent<CameraFollow>().ResetSpeed();
			// This call runs step 5, which takes the default branch and ends the event.
			ContinueEvent();
			break;
		default:
			eventStep = 0;
			EventController.EndEvent();
			break;
		}
	}
}
