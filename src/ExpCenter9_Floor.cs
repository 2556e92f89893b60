using UnityEngine;

/// <summary>
/// Runs three stretches of one floor event, chosen by flags. Steps 2–14 play the first Gadremus
/// encounter and end in a battle. Steps 16–28 play the aftermath and end in a scene reload that
/// plays a lose-control animation. Steps 29–39 play the closing scene after that reload and end by
/// loading the credits scene. Step 1 picks the stretch by jumping eventStep to 15 or 28, so the
/// next call runs 16 or 29.
/// </summary>
public class ExpCenter9_Floor : FloorEvent {

	void Start()
	{
		// On a scene load with the lose-control flag set, the event starts without waiting for a
		// trigger. From step 0 this runs step 1, which jumps to 28, so the next call begins the
		// closing scene at 29.
		if(DataController.getGameFlag(DataController.FLAG_PROLOGUE_MAIA_LOSE_CONTROL))
		{
			ContinueEvent();
		}
	}

	public override void ContinueEvent () 
	{
		eventStep++;
		
		Debug.Log("Running event step: " + eventStep);
		switch (eventStep) {
		case 1:
			if(DataController.getGameFlag(DataController.FLAG_PROLOGUE_MAIA_LOSE_CONTROL))
			{
				// With both flags set, this order picks the closing scene over the aftermath.
				eventStep = 28;
			}
			else if(DataController.getGameFlag(DataController.FLAG_PROLOGUE_GADREMUS_ENCOUNTERED))
			{
				eventStep = 15;
			}

			EventController.StartEvent(this.name,EventController.EVENT_TYPE_FLOOR);
			break;
		case 2:
			GameObject.Find("Camera").GetComponent<CameraFollow>().SetSpeed(0.01f);
			StartCoroutine(Wait(.5f));
			break;
		case 3:
			GameObject.Find("Camera").GetComponent<CameraFollow>().target = GameObject.Find("CapsuleNormal").transform;
			GameObject.Find(DataController.getActivePlayer()).GetComponent<PlayerMovement>().FaceDirection(PositionController.UP);
			StartCoroutine(Wait(1));
			break;
		case 4:
			EventController.DisplayMessage(Messages_Prologue_EncounterGadremus.GADREMUS_MAIA_DOTDOTDOT,true,0.02f);
			break;
		case 5:
			SoundController.PlaySound(SoundController.SND_GADREMUS_APPEAR,true,false);
			GameObject.Find("LightOff").GetComponent<LightFlash>().TurnOnLight(10,7,.1f);
			GameObject.Find("Camera").GetComponent<CameraFollow>().ZoomIn(1,1.5f,0.002f);
			StartCoroutine(Wait(2));
			break;
		case 6:
			EventController.DisplayMessage(Messages_Prologue_EncounterGadremus.GADREMUS_FOUND_ME,true,0.02f);
			break;
		case 7:
			EventController.DisplayMessage(Messages_Prologue_EncounterGadremus.MAIA_WHAT_ARE_YOU,false,0.1f);
			break;
		case 8:
			EventController.DisplayMessage(Messages_Prologue_EncounterGadremus.GADREMUS_INTERESTING,true,0.02f);
			break;
		case 9:
			EventController.DisplayMessage(Messages_Prologue_EncounterGadremus.MAIA_WHAT,false,0.1f);
			break;
		case 10:
			EventController.DisplayMessage(Messages_Prologue_EncounterGadremus.GADREMUS_ENERGY,true,0.02f);
			break;
		case 11:
			EventController.DisplayMessage(Messages_Prologue_EncounterGadremus.MAIA_ENERGY,false,0.1f);
			break;
		case 12:
			EventController.DisplayMessage(Messages_Prologue_EncounterGadremus.GADREMUS_VERY_INTERESTING,true,0.02f);
			break;
		case 13:
			EventController.DisplayMessage(Messages_Prologue_EncounterGadremus.MAIA_WHAT_DO_YOU_WANT,false,0.1f);
			break;
		case 14:
			EventController.EndEvent();
			// The event is ended before the battle starts. A later call runs step 15, which
			// restarts the event for the aftermath.
			StartCoroutine(StartBattle(3,"CapsuleNormal"));
			break;
		case 15:
			// This step is reached only by a call after step 14. The jump in step 1 leaves
			// eventStep at 15, so the next call runs 16 and skips this StartEvent.
			EventController.StartEvent(this.name,EventController.EVENT_TYPE_FLOOR);
			break;
		case 16:
			GameObject.Find("LightOff").GetComponent<LightFlash>().TurnOnLight(10,7,1);
			StartCoroutine(Wait(1));
			break;
		case 17:
			EventController.DisplayMessage(Messages_Prologue_EncounterGadremus.MAIA_DOTDOTDOT,false,0.1f);
			break;
		case 18:
			GameObject.Find(DataController.getActivePlayer()).GetComponent<PlayerMovement>().FaceDirection(PositionController.DOWN);
			GameObject.Find("Camera").GetComponent<CameraFollow>().SetSpeed(0.01f);
			GameObject.Find("Camera").GetComponent<CameraFollow>().target = GameObject.Find("Cyrus").transform;
			StartCoroutine(Wait(1));
			break;
		case 19:
			EventController.DisplayMessage(Messages_Prologue_EncounterGadremus.CYRUS_WHAT_DONE,false,0.1f);
			break;
		case 20:
			GameObject.Find("Camera").GetComponent<CameraFollow>().ResetSpeed();
			GameObject.Find("Camera").GetComponent<CameraFollow>().ResetTarget();
			StartCoroutine(Wait(0.5f));
			break;
		case 21:
			GameObject.Find(DataController.getActivePlayer()).GetComponent<PlayerMovement>().PlayAnimation(3);
			GameObject.Find("Camera").GetComponent<CameraFollow>().Shake(0.05f,-1);
			SoundController.PlaySong("song_gadremustalks",true);
			StartCoroutine(Wait(1));
			break;
		case 22:
			EventController.DisplayMessage(Messages_Prologue_EncounterGadremus.GADREMUS_YOU_THINK,true,0.02f);
			break;
		case 23:
			EventController.DisplayMessage(Messages_Prologue_EncounterGadremus.GADREMUS_TRUE_FORM,true,0.02f);
			break;
		case 24:
			EventController.DisplayMessage(Messages_Prologue_EncounterGadremus.GADREMUS_SOON,true,0.02f);
			break;
		case 25:
			// Steps 25 and 26 only pass straight on, so the call after step 24's message lands on
			// the one-second wait of step 27.
			ContinueEvent();
			break;
		case 26:
			ContinueEvent();
			break;
		case 27:
			StartCoroutine(Wait(1));
			break;
		case 28:
			// This saves what the reload needs: the flag that makes Start resume at step 29, the
			// current scene as the next map, the animation name and the last target. It also saves
			// the player's facing, read from the Animator's Input_X and Input_Y floats. Then the
			// fader runs and the event ends.
			DataController.setGameFlag(DataController.FLAG_PROLOGUE_MAIA_LOSE_CONTROL,true);
			DataController.nextMap = DataController.getPlayerScene();
			DataController.animationToPlay = "loseControl";
			DataController.setLastTarget("FloorEvent");
			DataController.playerInputX = GameObject.Find(DataController.getActivePlayer()).GetComponent<Animator>().GetFloat("Input_X");
			DataController.playerInputY = GameObject.Find(DataController.getActivePlayer()).GetComponent<Animator>().GetFloat("Input_Y");
			StartCoroutine(GameObject.Find("ScreenFader").GetComponent<ScreenFader>().FadeAndPlayAnimation());
			EventController.EndEvent();
			break;
		case 29:
			GameObject.Find(DataController.getActivePlayer()).GetComponent<PlayerMovement>().PlayAnimation(1);
			// Places Cyrus and the scientist for the closing scene, swaps LightOff for LightOn,
			// and stops the shake that step 21 started.
			GameObject.Find("Cyrus").transform.localPosition = new Vector2(-1.81f,1.12f);
			GameObject.Find("Scientist").transform.localPosition = new Vector2(0.52f,-0.4f);
			GameObject.Find("Cyrus").GetComponent<NPCMovement>().FaceDirection(PositionController.DOWN);
			GameObject.Find("LightOff").GetComponent<LightFlash>().TurnOffLight();
			GameObject.Find("LightOn").GetComponent<LightFlash>().TurnOnLight(10,7,1f);
			GameObject.Find("Scientist").GetComponent<NPCMovement>().PlayAnimation(1);
			GameObject.Find("Camera").GetComponent<CameraFollow>().StopShake();
			SoundController.PlaySong("song_spacelab_idle",true);
			StartCoroutine(Wait(1.5f));
			break;
		case 30:
			GameObject.Find("Camera").GetComponent<CameraFollow>().ZoomIn(1,1.2f,0.002f);
			EventController.DisplayMessage(Messages_Prologue_EncounterGadremus.CYRUS_WILL_SHE_BE_FINE,false,0.1f);
			break;
		case 31:
			StartCoroutine(Wait(.5f));
			break;
		case 32:
			GameObject.Find("Scientist").GetComponent<NPCMovement>().PlayAnimation(2);
			StartCoroutine(Wait(1));
			break;
		case 33:
			EventController.DisplayMessage(Messages_Prologue_EncounterGadremus.SCIENTIST_EXTENSIVE_DAMAGE,false,0.1f);
			break;
		case 34:
			EventController.DisplayMessage(Messages_Prologue_EncounterGadremus.SCIENTIST_CAN_BE_FIXED,false,0.1f);
			break;
		case 35:
			EventController.DisplayMessage(Messages_Prologue_EncounterGadremus.CYRUS_SHE_WILL_LIVE,false,0.1f);
			break;
		case 36:
			EventController.DisplayMessage(Messages_Prologue_EncounterGadremus.SCIENTIST_SHE_WE_WILL_LIVE,false,0.1f);
			break;
		case 37:
			StartCoroutine(Wait(1));
			break;
		case 38:
			StartCoroutine(GameObject.Find("ScreenFader").GetComponent<ScreenFader>().FadeToBlack(0));
			StartCoroutine(Wait(1.5f));
			break;
		case 39:
			EventController.EndEvent();
			// This is the last step of the closing scene; the credits scene replaces the current
			// one.
			Application.LoadLevel("menu_credits");
			break;
		default:
			eventStep = 0;
			EventController.EndEvent();
			break;
		}
	}
}
