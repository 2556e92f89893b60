/*
 * Flashes a text label: FlashText sets the text at zero alpha, and Update fades it in to full
 * alpha and back out to zero.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class BattlerText : MonoBehaviour {

	private static float textSpeed = 0.05f;

	private bool isFlashing;
	private bool fadedIn;
	public float currentFade;

	private Color startColor;
	private Color endColor;

	void Start() {
		GetComponent<Text>().color = new Color(1f, 1f, 1f, 0f);
	}

	public void FlashText(string newText, bool isDamage) {
		// A call made during a running flash is ignored, so its text is dropped.
		if(!isFlashing) {
			isFlashing = true;
			fadedIn = false;

			GetComponent<Text>().text = newText;
			if(isDamage)
				GetComponent<Text>().color = new Color(1f, 1f, 1f, 0f);
			else
				GetComponent<Text>().color = new Color(0f, 1f, 0f, 0f);

			currentFade = textSpeed;

			startColor = GetComponent<Text>().color;
			endColor = startColor - new Color(0, 0, 0, -1);
		}
	}

	void Update() {
		if(isFlashing) {

			if(GetComponent<Text>().color == endColor) {
				if(fadedIn) {
					isFlashing = false;
				} else {
					fadedIn = true;

					currentFade = textSpeed;

					startColor = GetComponent<Text>().color;
					endColor = startColor - new Color(0, 0, 0, 1);
				}
			} else {
				currentFade += textSpeed;
				// currentFade grows by 0.05 per frame and Lerp clamps it at 1, so each half takes
				// about 20 frames and ends exactly on endColor.
				GetComponent<Text>().color = Color.Lerp(startColor, endColor, currentFade);
			}
		}
	}
}
