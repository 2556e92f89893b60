/*
 * Plays the captain encounter as a numbered script. Each ContinueEvent call raises eventStep by
 * one and runs that step's camera move, dialogue, animation, sound or wait. The next step runs
 * only on another ContinueEvent call, made either by the step itself or from outside. Slow camera
 * pans are later undone by ResetSpeed and ResetTarget, and the script ends by starting a battle.
 * Once the captain-encountered flag is set, every call falls to the default branch and ends the
 * event.
 */
using UnityEngine;

public class ExpCenter7Camera : CameraFollow {

	public override void ContinueEvent () 
	{
		eventStep++;

		// This is checked after the increment, so with the flag set eventStep becomes 0, the
		// switch takes the default branch and the event ends at once. The spacelab song is
		// restarted on each such call.
		if(DataController.getGameFlag(DataController.FLAG_PROLOGUE_CAPTAIN_ENCOUNTERED))
		{
			SoundController.PlaySong("song_spacelab",true);
			eventStep = 0;
		}

		Debug.Log("Running event step: " + eventStep);
		switch (eventStep) {
		case 1:
			EventController.StartEvent(this.name,EventController.EVENT_TYPE_CAMERA);
			GameObject.Find(DataController.getActivePlayer()).GetComponent<PlayerMovement>().FaceDirection(PositionController.UPRIGHT);
			break;
		case 2:
			StartCoroutine(Wait(1));
			break;
		case 3:
			// The slow speed stays in effect until step 6 resets it. The ContinueEvent below runs
			// step 4 straight away, so the pan and the one-second wait overlap.
			GameObject.Find("Camera").GetComponent<CameraFollow>().SetSpeed(0.01f);
			GameObject.Find("Camera").GetComponent<CameraFollow>().target = GameObject.Find("Enemy_Captain").transform;
			ContinueEvent();
			break;
		case 4:
			StartCoroutine(Wait(1));
			break;
		case 5:
			EventController.DisplayMessage(Messages_Prologue_EncounterCaptain.CAPTAIN_COME_NOW,false,0.1f);
			break;
		case 6:
			// This undoes step 3, putting speed and target back to their defaults before Maia
			// speaks.
			GameObject.Find("Camera").GetComponent<CameraFollow>().ResetSpeed();
			GameObject.Find("Camera").GetComponent<CameraFollow>().ResetTarget();
			EventController.DisplayMessage(Messages_Prologue_EncounterCaptain.MAIA_CYRUS,false,0.1f);
			break;
		case 7:
			EventController.DisplayMessage(Messages_Prologue_EncounterCaptain.MAIA_HE_WILL,false,0.1f);
			break;
		case 8:
			GameObject.Find(DataController.getActivePlayer()).GetComponent<PlayerMovement>().PlayAnimation(3);
			// The shake started here and the song switch are both undone at step 11, which stops
			// the shake and restores the spacelab song.
			Shake(0.05f,-1);
			SoundController.PlaySong("song_gadremustalks",true);
			StartCoroutine(Wait(1));
			break;
		case 9:
			EventController.DisplayMessage(Messages_Prologue_EncounterCaptain.GADREMUS_DONT_LET,true,0.02f);
			break;
		case 10:
			StartCoroutine(Wait(0.5f));
			break;
		case 11:
			StopShake();
			SoundController.PlaySong("song_spacelab",true);
			StartCoroutine(Wait(.5f));
			break;
		case 12:
			GameObject.Find(DataController.getActivePlayer()).GetComponent<PlayerMovement>().PlayAnimation(4);
			break;
		case 13:
			StartCoroutine(Wait(.5f));
			break;
		case 14:
			EventController.DisplayMessage(Messages_Prologue_EncounterCaptain.MAIA_WHO,false,0.1f);
			break;
		case 15:
			GameObject.Find(DataController.getActivePlayer()).GetComponent<PlayerMovement>().PlayAnimation(MaiaAnimations.GRAB_ARM);
			break;
		case 16:
			StartCoroutine(Wait(0.1f));
			break;
		case 17:
			GameObject.Find(DataController.getActivePlayer()).GetComponent<PlayerMovement>().setOtherAnimationID(1);
			GameObject.Find(DataController.getActivePlayer()).GetComponent<PlayerMovement>().setOtherSoundEffect(SoundController.SND_GCA_SOLDIER_DEATH_2);
			GameObject.Find(DataController.getActivePlayer()).GetComponent<PlayerMovement>().PlayAnimation(5);
			break;
		case 18:
			GameObject.Find("Enemy_Soldier2").GetComponent<NPCMovement>().FaceDirection(PositionController.UPLEFT);
			GameObject.Find("Enemy_Captain").GetComponent<NPCMovement>().FaceDirection(PositionController.UPLEFT);
			StartCoroutine(Wait(0.5f));
			break;
		case 19:
			// Speed is still the default from step 6, so this retarget moves at normal speed. The
			// ContinueEvent below runs step 20 without waiting.
			GameObject.Find("Camera").GetComponent<CameraFollow>().ResetTarget();
			GameObject.Find("Camera").GetComponent<CameraFollow>().target = GameObject.Find("Enemy_Soldier2").transform;
			ContinueEvent();
			break;
		case 20:
			EventController.DisplayMessage(Messages_Prologue_EncounterCaptain.SOLDIER_SCREW_THIS,false,0.1f);
			break;
		case 21:
			GameObject.Find("Enemy_Captain").GetComponent<NPCMovement>().FaceDirection(PositionController.RIGHT);
			// The step ends with the walk and no wait or message, so step 22 runs on the next
			// ContinueEvent call.
			GameObject.Find("Enemy_Soldier2").GetComponent<NPCMovement>().WalkToTargetForEvent("PocketStar");
			break;
		case 22:
			GameObject.Find("Camera").GetComponent<CameraFollow>().SetSpeed(0.01f);
			GameObject.Find("Camera").GetComponent<CameraFollow>().target = GameObject.Find("PocketStar").transform;
			// The soldier is destroyed here and no later step looks it up. A step moved after this
			// one that calls GameObject.Find("Enemy_Soldier2") would get null.
			Destroy(GameObject.Find("Enemy_Soldier2").gameObject);
			SoundController.PlaySound(SoundController.SND_GET_IN_SHIP,true,false);
			GameObject.Find("PocketStar").GetComponent<PocketStar>().SoldierGetIn();
			StartCoroutine(Wait(.5f));
			break;
		case 23:
			EventController.DisplayMessage(Messages_Prologue_EncounterCaptain.CAPTAIN_COME_BACK,false,0.1f);
			break;
		case 24:
			SoundController.PlaySound(SoundController.SND_SHIP_LEAVING,true,false);
			StartCoroutine(Wait(.5f));
			break;
		case 25:
			// This starts PocketStar's own per-frame flight, which destroys that object when it is
			// done. The camera is moved off it at step 26.
			GameObject.Find("PocketStar").GetComponent<PocketStar>().LeaveSpaceLab();
			StartCoroutine(Wait(.1f));
			break;
		case 26:
			GameObject.Find("Camera").GetComponent<CameraFollow>().target = GameObject.Find("Enemy_Captain").transform;
			StartCoroutine(Wait(.75f));
			break;
		case 27:
			GameObject.Find("Enemy_Captain").GetComponent<NPCMovement>().FaceDirection(PositionController.DOWNLEFT);
			EventController.DisplayMessage(Messages_Prologue_EncounterCaptain.CAPTAIN_YOU_ME,false,0.1f);
			break;
		case 28:
			// Resetting speed and target here undoes the slow pan from step 22. The captain then
			// walks to the active player, using the player's object name as the walk target.
			DataController.setGameFlag(DataController.FLAG_PROLOGUE_MAIA_ENERGY_BLAST,true);
			GameObject.Find("Camera").GetComponent<CameraFollow>().ResetSpeed();
			GameObject.Find("Camera").GetComponent<CameraFollow>().ResetTarget();
			GameObject.Find("Enemy_Captain").GetComponent<NPCMovement>().WalkToTargetForEvent(DataController.getActivePlayer());
			break;
		case 29:
			// This is the last scripted step and starts the battle coroutine with the captain's
			// object name. Any later call falls to default, resets eventStep and ends the event.
			StartCoroutine(StartBattle(2,"Enemy_Captain"));
			break;
		default:
			eventStep = 0;
			EventController.EndEvent();
			break;
		}
	}
}
