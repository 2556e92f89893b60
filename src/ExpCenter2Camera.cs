using System;
using UnityEngine;

public class ExpCenter2Camera : CameraFollow {

	//This function is the main event function
	public override void ContinueEvent() {

		//Set the next event step and print it
		eventStep++;
		// On a replay the normal music is started and the step is forced to 0, so the intro is
		// skipped and the event ends.
		if (DataController.getGameFlag(DataController.FLAG_PROLOGUE_INTRO_DONE)) {
			SoundController.PlaySong("song_spacelab", true);
			eventStep = 0;
		}
		Debug.Log("Running event step: " + eventStep);

		//This selection branch runs the entire event
		//It is ran through in a serial order using the eventStep variable
		//In the templates, each step is commented, so avoid modifying the first 10 or so lines of each step
		//Helper functions and variables for each step are in the Event.cs script
		//Random helper functions are in the EventController.cs script
		switch(eventStep) {
		case 1:
			// Fading to black before StartEvent hides the player's first pose until the wake-up
			// animation is set at step 2.
			GameObject.Find("ScreenFader").GetComponent<ScreenFader>().FadeToBlack(0f);
			EventController.StartEvent(this.name, EventController.EVENT_TYPE_CAMERA);
			SetZoomAmount(2.0f);
			SoundController.PlaySong("song_spacelab_idle", true);
			break;
		case 2:
			GameObject.Find(DataController.getActivePlayer()).GetComponent<PlayerMovement>().PlayAnimation(1);
			StartCoroutine(Wait(0.5f));
			break;
		case 3:
			// The fade back and the next wait are chained through ContinueEvent so the scene stays
			// black for only the half-second of step 2.
			GameObject.Find("ScreenFader").GetComponent<ScreenFader>().FadeToClear(0f);
			ContinueEvent();
			break;
		case 4:
			StartCoroutine(Wait(2f));
			break;
		case 5:
			// The extra arguments let this line run at its own speed, 0.02, instead of the
			// default.
			EventController.DisplayMessage(Messages_Prologue_Intro.GADREMUS_GET_UP_MAIA, true, 0.02f);
			break;
		case 6:
			ZoomOut(2f, 0.005f);
			StartCoroutine(Wait(2f));
			break;
		case 7:
			// Steps with only an animation are expected to continue when the animation reports it
			// has finished.
			SoundController.PlaySound(SoundController.SND_CAPTAIN_ROLL, true, false);
			GameObject.Find(DataController.getActivePlayer()).GetComponent<PlayerMovement>().PlayAnimation(2);
			break;
		case 8:
			GameObject.Find(DataController.getActivePlayer()).GetComponent<PlayerMovement>().FaceDirection(PositionController.DOWN);
			StartCoroutine(Wait(0.5f));
			break;
		case 9:
			GameObject.Find(DataController.getActivePlayer()).GetComponent<PlayerMovement>().PlayAnimation(MaiaAnimations.LOOK_AROUND);
			break;
		case 10:
			EventController.DisplayMessage(Messages_Prologue_Intro.MAIA_WHERE_AM_I);
			break;
		case 11:
			GameObject.Find(DataController.getActivePlayer()).GetComponent<PlayerMovement>().PlayAnimation(3);
			Shake(0.05f);
			SoundController.PlaySong("song_gadremustalks", true);
			StartCoroutine(Wait(1));
			break;
		case 12:
			EventController.DisplayMessage(Messages_Prologue_Intro.GADREMUS_FIND_ME_MAIA, true, 0.02f);
			break;
		case 13:
			StartCoroutine(Wait(0.5f));
			break;
		case 14:
			// The shake started at step 11 must be stopped here, or it carries on after the voice
			// stops.
			StopShake();
			SoundController.PlaySong("song_spacelab", true);
			StartCoroutine(Wait(1));
			break;
		case 15:
			GameObject.Find(DataController.getActivePlayer()).GetComponent<PlayerMovement>().PlayAnimation(4);
			break;
		case 16:
			EventController.DisplayMessage(Messages_Prologue_Intro.MAIA_WHO);
			break;
		case 17:
			GameObject.Find(DataController.getActivePlayer()).GetComponent<PlayerMovement>().PlayAnimation(MaiaAnimations.LOOK_AT_ARM);
			ContinueEvent();
			break;
		case 18:
			EventController.DisplayMessage(Messages_Prologue_Intro.MAIA_WHAT_HAPPENED);
			break;
		case 19:
			GameObject.Find(DataController.getActivePlayer()).GetComponent<PlayerMovement>().PlayAnimation(MaiaAnimations.STOP_LOOK_AT_ARM);
			break;
		case 20:
			EventController.DisplayMessage(Messages_Prologue_Intro.MAIA_GET_OUT);
			break;
		case 21:
			// Setting the intro flag before ending makes the flag check at the top skip this whole
			// scene when it is reached again.
			DataController.setGameFlag(DataController.FLAG_PROLOGUE_INTRO_DONE, true);
			ContinueEvent();
			break;
		default:
			eventStep = 0;
			EventController.EndEvent();
			break;
		}

	}

}
