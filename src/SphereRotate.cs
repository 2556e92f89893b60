using UnityEngine;

public class SphereRotate : MonoBehaviour {
	
	// Update is called once per frame
	void Update () {
		// Rotates by a fixed amount each frame, not scaled by Time.deltaTime, so the spin speed
		// follows the frame rate.
		transform.Rotate (new Vector3(0.004f, 0.004f, 0.004f));
	}
}
