using UnityEngine;

/// <summary>
/// Handles talking to the visitor, with branches chosen by two flags. Before the visitor is found,
/// the talk ends at once. Once found, the visitor asks for lunch and opens an item menu. After the
/// door is fully opened, only a short line is shown. Giving the lunch item removes it from the
/// inventory and runs the door-opening steps, which set the door-opened flag.
/// </summary>
public class ExpCenter8_Visitor : NPCMovement {

	public override void ContinueEvent () 
	{
		eventStep++;
		
		Debug.Log("Running event step: " + eventStep);
		switch (eventStep) {
		case 1:
			EventController.StartEvent(this.name,EventController.EVENT_TYPE_NPC);
			break;
		case 2:
			if(DataController.getGameFlag(DataController.FLAG_PROLOGUE_DOOR_COMPLETELY_OPENED))
			{
				// Setting -1 makes the next call wrap to 0, where the default branch resets the
				// step and ends the event after this message.
				eventStep=-1;
				EventController.DisplayMessage(Messages_Prologue_CapsuleVisitor.VISITOR_LIKE_TO_STAND,false,0.1f);
				break;
			}
			if(DataController.getGameFlag(DataController.FLAG_PROLOGUE_VISITOR_FOUND))
			{
				EventController.DisplayMessage(Messages_Prologue_CapsuleVisitor.VISITOR_HAVE_LUNCH,false,0.1f);
			}
			else
			{
				eventStep=-1;
				ContinueEvent();
			}
			break;
		case 3:
			EventController.DisplayItemMenu(0.1f);
			break;
		case 4:
			if(EventController.selectedItem == DataController.ITEM_VISITOR_LUNCH)
			{
				EventController.DisplayMessage(Messages_Prologue_CapsuleVisitor.VISITOR_LIFE_SAVER,false,0.1f);
				DataController.RemoveItem(DataController.ITEM_VISITOR_LUNCH);
			}
			else
			{
				// Any other selected item ends the event straight away through the same -1 wrap.
				eventStep=-1;
				ContinueEvent();
			}
			break;
		case 5:
			EventController.DisplayMessage(Messages_Prologue_CapsuleVisitor.MAIA_OPEN_DOOR_NOW,false,0.1f);
			break;
		case 6:
			EventController.DisplayMessage(Messages_Prologue_CapsuleVisitor.VISITOR_SURE_MOMENT,false,0.1f);
			break;
		case 7:
			EventController.DisplayMessage(Messages_Prologue_CapsuleVisitor.VISITOR_HERE_GOES,false,0.1f);
			break;
			
		case 8:
			GameObject.Find("Camera").GetComponent<CameraFollow>().target = GameObject.Find("Door1").transform;
			StartCoroutine(Wait(0.5f));
			break;
		case 9:
			GameObject.Find("Door1").GetComponent<DoorMovement>().OpenDoor(false);
			// The next step is requested through EventController rather than through this object's
			// own ContinueEvent.
			EventController.ContinueEvent();
			break;
		case 10:
			EventController.DisplayMessage(Messages_Prologue_CapsuleVisitor.VISITOR_THERE,false,0.1f);
			break;
		case 11:
			GameObject.Find("Camera").GetComponent<CameraFollow>().ResetTarget();
			StartCoroutine(Wait(0.5f));
			break;
		case 12:
			EventController.DisplayMessage(Messages_Prologue_CapsuleVisitor.VISITOR_ACTUALLY,false,0.1f);
			break;
		case 13:
			DataController.setGameFlag(DataController.FLAG_PROLOGUE_DOOR_COMPLETELY_OPENED,true);
			eventStep=-1;
			EventController.ContinueEvent();
			break;
		default:
			eventStep = 0;
			EventController.EndEvent();
			break;
		}
	}
}
