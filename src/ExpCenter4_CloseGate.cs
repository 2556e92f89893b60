using System;
using UnityEngine;

/// <summary>
/// Gate-closing scene; the four lamps flash while the gate slides shut over the 2.5 second wait.
/// </summary>
public class ExpCenter4_CloseGate : FloorEvent {

	//This function is the main event function
	public override void ContinueEvent() {

		//Set the next event step and print it
		eventStep++;
		if (DataController.getGameFlag(DataController.FLAG_PROLOGUE_GATE_CLOSED)) eventStep = 0;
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
			// Each lamp pair uses the same arguments, so Lamp1 and Lamp2 flash the same way.
			GameObject.Find("Lamp1Light1").GetComponent<LightFlash>().TurnOnLight(8.0f, 6.59f, 0.5f);
			GameObject.Find("Lamp1Light2").GetComponent<LightFlash>().TurnOnLight(3.0f, 2.0f, 0.5f);
			GameObject.Find("Lamp2Light1").GetComponent<LightFlash>().TurnOnLight(8.0f, 6.59f, 0.5f);
			GameObject.Find("Lamp2Light2").GetComponent<LightFlash>().TurnOnLight(3.0f, 2.0f, 0.5f);
			GameObject.Find("EmergencyGate").GetComponent<ExpCenter4_EmergencyGate>().CloseGate();
			StartCoroutine(Wait(2.5f));
			break;
		case 3:
			GameObject.Find("Lamp1Light1").GetComponent<LightFlash>().TurnOffLight();
			GameObject.Find("Lamp1Light2").GetComponent<LightFlash>().TurnOffLight();
			GameObject.Find("Lamp2Light1").GetComponent<LightFlash>().TurnOffLight();
			GameObject.Find("Lamp2Light2").GetComponent<LightFlash>().TurnOffLight();
			// The flag also makes ExpCenter4_EmergencyGate start in its closed position on later
			// loads.
			DataController.setGameFlag(DataController.FLAG_PROLOGUE_GATE_CLOSED, true);
			ContinueEvent();
			break;
		default:
			eventStep = 0;
			EventController.EndEvent();
			break;
		}

	}
}
