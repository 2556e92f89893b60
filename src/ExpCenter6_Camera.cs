using System;
using UnityEngine;

/// <summary>
/// Console scene on returning from the flashback; it runs only once the flashback has been seen and
/// the console not yet used.
/// </summary>
public class ExpCenter6_Camera : CameraFollow {

	//This function is the main event function
	public override void ContinueEvent() {

		//Set the next event step and print it
		eventStep++;
		// Either condition skips the scene but still starts the normal music, so the level always
		// has a song.
		if (DataController.getGameFlag(DataController.FLAG_PROLOGUE_CONSOLE_USED) || !DataController.getGameFlag(DataController.FLAG_PROLOGUE_FLASHBACK_SEEN)) {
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
			SoundController.PlaySong("song_spacelab", true);
			GameObject.Find("LightActivate").GetComponent<Light>().enabled = true;
			EventController.StartEvent(this.name, EventController.EVENT_TYPE_CAMERA);
			break;
		case 2:
			StartCoroutine(Wait(1f));
			break;
		case 3:
			EventController.DisplayMessage(Messages_Prologue_UseConsole.MAIA_EXPERIMENT);
			break;
		case 4:
			EventController.DisplayMessage(Messages_Prologue_UseConsole.MAIA_CANT_REMEMBER);
			break;
		case 5:
			EventController.DisplayMessage(Messages_Prologue_UseConsole.MAIA_FIGURE_OUT);
			break;
		case 6:
			// The console light turned on by the console event is switched off here when the scene
			// ends.
			GameObject.Find("LightActivate").GetComponent<Light>().enabled = false;
			SoundController.PlaySound(SoundController.SND_CONSOLE_POWERDOWN, true, false);
			DataController.setGameFlag(DataController.FLAG_PROLOGUE_CONSOLE_USED, true);
			ContinueEvent();
			break;
		default:
			eventStep = 0;
			EventController.EndEvent();
			break;
		}

	}

}
