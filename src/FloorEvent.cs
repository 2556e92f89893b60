using UnityEngine;
using System.Collections;

/// <summary>
/// A floor trigger whose object name holds "FloorEvent", so that EventController hands the event's
/// steps to it. Stepping on it while no event runs gives the first step; subclasses do the rest.
/// </summary>
public class FloorEvent : MonoBehaviour {

	public int eventStep = 0;

	void OnTriggerEnter2D (Collider2D other) {
		if (other.gameObject.tag == "PLAYER" && EventController.currentEvent == string.Empty) {
			ContinueEvent ();
		}
	}

	public virtual void ContinueEvent () {
	}

	/// <summary>
	/// Waits, then advances the event by one step.
	/// </summary>
	protected IEnumerator Wait (float duration) {
		yield return new WaitForSeconds (duration);
		ContinueEvent ();
	}

	protected IEnumerator StartBattle (int battleID, string enemyObjectName) {
		return GameObject.Find ("Camera").GetComponent<CameraFollow> ().StartBattle (battleID, enemyObjectName);
	}
}
