using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// The encounter overlay: tinted by who has priority, then faded to opaque black before the battle
/// loads.
/// </summary>
public class ScreenColor : MonoBehaviour {
	private const float FADE_STEP = 0.05f;

	public void ChangeColor(Color newColor) {
		GetComponent<Image> ().color = newColor;
	}

	public IEnumerator FadeToBlack() {
		Color startColor = GetComponent<Image> ().color;
		Color endColor = new Color (0f, 0f, 0f, 1f);
		float currentFade = 0f;
		while (GetComponent<Image> ().color != endColor) {
			currentFade += FADE_STEP;
			GetComponent<Image> ().color = Color.Lerp (startColor, endColor, currentFade);
			yield return null;
		}
	}
}
