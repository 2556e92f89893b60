using UnityEngine;

/// <summary>
/// NPC talk that, with the gate-closed flag set, plays the full joining dialogue, marks Masaru as
/// joined, adds party member 1 and changes scene to TrainingCenter_1 with Player_Main. Otherwise it
/// shows only the waiting line.
/// </summary>
public class TrainingCenter1_Masaru : NPCMovement {

	public override void ContinueEvent () 
	{
		eventStep++;

		Debug.Log("Running event step: " + eventStep);
		switch (eventStep) {
		case 1:
			EventController.StartEvent(this.name,EventController.EVENT_TYPE_NPC);
			break;
		case 2:
			EventController.DisplayMessage(Messages_Prologue_MasaruJoin.MASARU_WAITING,false,0.1f);
			break;
		case 3:
			if(DataController.getGameFlag(DataController.FLAG_PROLOGUE_GATE_CLOSED)) 
			{
				EventController.DisplayMessage(Messages_Prologue_MasaruJoin.MAIA_HELP_ME,false,0.1f);
			}
			else
			{
				// Trace: eventStep is set to 13, and the call below raises it to 14. Step 14 falls
				// to default and ends the event right after MASARU_WAITING.
				eventStep=13;
				ContinueEvent();
			}
			break;
		case 4:
			EventController.DisplayMessage(Messages_Prologue_MasaruJoin.MASARU_ALSO_ESCAPE,false,0.1f);
			break;
		case 5:
			EventController.DisplayMessage(Messages_Prologue_MasaruJoin.MAIA_DONT_KNOW,false,0.1f);
			break;
		case 6:
			EventController.DisplayMessage(Messages_Prologue_MasaruJoin.MASARU_CALM_DOWN,false,0.1f);
			break;
		case 7:
			EventController.DisplayMessage(Messages_Prologue_MasaruJoin.MASARU_COME_WITH_ME,false,0.1f);
			break;
		case 8:
			EventController.DisplayMessage(Messages_Prologue_MasaruJoin.MAIA_WILL_HELP,false,0.1f);
			break;
		case 9:
			EventController.DisplayMessage(Messages_Prologue_MasaruJoin.MASARU_WORK_TOGETHER,false,0.1f);
			break;
		case 10:
			EventController.DisplayMessage(Messages_Prologue_MasaruJoin.MAIA_THANK_YOU,false,0.1f);
			break;
		case 11:
			EventController.DisplayMessage(Messages_Prologue_MasaruJoin.MASARU_LETS_GO,false,0.1f);
			break;
		case 12:
			DataController.setGameFlag(DataController.FLAG_PROLOGUE_MASARU_JOINED,true);
			// The joined flag is set first, then this call runs step 13 at once.
			ContinueEvent();
			break;
		case 13:
			DataController.AddPartyMember(1);
			EventController.EndEvent();
			// Joining ends with EndEvent and a scene change started as a coroutine on the Camera's
			// CameraFollow.
			StartCoroutine(GameObject.Find("Camera").GetComponent<CameraFollow>().ChangeScene("TrainingCenter_1","Player_Main"));
			break;
		default:
			eventStep = 0;
			EventController.EndEvent();
			break;
		}
	}
}
