/*
 * Fades a Text component's alpha in or out using the same per-frame lerp and single-slot queue as
 * the image fader, and replaces the text when a fade-in starts. When isMain is set, each completed
 * fade resumes the event sequence before any queued fade begins.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScreenText : MonoBehaviour {
	public bool isFading;
	public float fadeTime;
	public float currentFade;

	private bool fadeInAfter;
	private bool fadeOutAfter;
	private string fadeNextText;
	private float fadeNextTime;
	private Color startColor;
	private Color endColor;

	public bool isMain;

	void Start () {
		// Keeps the set RGB but hides the text until the first FadeIn.
		GetComponent<Text> ().color = new Color (GetComponent<Text> ().color.r, GetComponent<Text> ().color.g, GetComponent<Text> ().color.b, 0f);
	}

	public void FadeIn(float fadeTime, string newText) {
		if (isFading) {
			fadeInAfter = true;
			fadeNextText = newText;
			fadeNextTime = fadeTime;
		} else {
			// The text is swapped at once, so a fade-in that starts from partial alpha shows the
			// new text immediately.
			GetComponent<Text> ().text = newText;
			isFading = true;
			this.fadeTime = fadeTime;
			currentFade = fadeTime;
			startColor = GetComponent<Text> ().color;
			endColor = new Color (startColor.r, startColor.g, startColor.b, 1f);
		}
	}

	public void FadeOut(float fadeTime) {
		if (isFading) {
			fadeOutAfter = true;
			fadeNextTime = fadeTime;
		} else {
			isFading = true;
			this.fadeTime = fadeTime;
			currentFade = fadeTime;
			startColor = GetComponent<Text> ().color;
			endColor = new Color (startColor.r, startColor.g, startColor.b, 0f);
		}
	}

	void Update () {
		if (isFading) {
			if (GetComponent<Text> ().color == endColor) {
				// Runs on every completed fade, in or out, including one ended early by
				// FinishFade.
				if (isMain)
				{
					EventController.ContinueEvent ();
				}
				isFading = false;
				if (fadeInAfter) {
					fadeInAfter = false;
					FadeIn (fadeNextTime, fadeNextText);
				}
				else if (fadeOutAfter) {
					fadeOutAfter = false;
					FadeOut (fadeNextTime);
				}
			} else
			{
				if (fadeTime <= 1f)
				{
					currentFade += fadeTime;
				}
				GetComponent<Text> ().color = Color.Lerp (startColor, endColor, currentFade);
			}
		}
	}

	public void FinishFade() {
		GetComponent<Text> ().color = endColor;
	}
}
