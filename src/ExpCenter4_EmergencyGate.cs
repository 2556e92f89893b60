/*
 * Slides the gate to a fixed target over closeFrames Update calls once CloseGate has set the
 * per-frame steps; Start snaps it straight there if the closed flag is already set.
 */
using UnityEngine;

public class ExpCenter4_EmergencyGate : MonoBehaviour {
	
	public bool isClosing;

	private int curFrame;

	private float diffX;
	private float diffY;
	private float targetX = 14.15f;
	private float targetY = -0.21f;
	private int closeFrames = 100;

	// Use this for initialization
	void Start () {
		if (DataController.getGameFlag(DataController.FLAG_PROLOGUE_GATE_CLOSED)) {
			transform.localPosition = new Vector3(targetX, targetY, 0f);
		}
	}
	
	public void CloseGate() {
		SoundController.PlaySound(SoundController.SND_BIG_DOOR, true, false);
		// Per-frame step: for example, from x 12.15 the step is (14.15 - 12.15) / 100 = 0.02, so
		// 100 frames land exactly on the target.
		diffX = (targetX - transform.localPosition.x)/closeFrames;
		diffY = (targetY - transform.localPosition.y)/closeFrames;
		isClosing = true;
	}
	
	// Update is called once per frame
	void Update () {

		//check for closing gate and update accordinly
		if (isClosing && curFrame < closeFrames) {
			curFrame++;
			transform.localPosition = new Vector3(transform.localPosition.x + diffX, transform.localPosition.y + diffY, 0f);
		}
		
	}
}
