using UnityEngine;

/// <summary>
/// Pulses its Light's intensity between two values, a step each frame, until turned off; or gives
/// one flash that dies away.
/// </summary>
public class LightFlash : MonoBehaviour {
	public float flashIntensity = 8f;
	public float flashSpeed = 0.5f;

	private bool isPulsing;
	private bool isFlashing;
	private float highIntensity;
	private float lowIntensity;
	private float speed;

	public void TurnOnLight(float highIntensity, float lowIntensity, float speed) {
		this.highIntensity = highIntensity;
		this.lowIntensity = lowIntensity;
		this.speed = speed;
		isPulsing = true;
		isFlashing = false;
		GetComponent<Light> ().enabled = true;
		GetComponent<Light> ().intensity = highIntensity;
	}

	public void TurnOffLight() {
		isPulsing = false;
		isFlashing = false;
		GetComponent<Light> ().enabled = false;
	}

	public void FlashLight() {
		isPulsing = false;
		isFlashing = true;
		GetComponent<Light> ().enabled = true;
		GetComponent<Light> ().intensity = flashIntensity;
	}

	void Update () {
		Light light = GetComponent<Light> ();
		if (isPulsing) {
			// The step changes sign at either end, so the light swings between the two values.
			light.intensity -= speed;
			if (light.intensity <= lowIntensity || light.intensity >= highIntensity) {
				light.intensity = light.intensity <= lowIntensity ? lowIntensity : highIntensity;
				speed = -speed;
			}
		} else if (isFlashing) {
			light.intensity -= flashSpeed;
			if (light.intensity <= 0f) {
				TurnOffLight ();
			}
		}
	}
}
