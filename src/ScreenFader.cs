using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// Full-screen black Image that fades the scene out and in, and runs the fades that lead to a scene
/// load. A speed of 0 or less lands the fade at once; otherwise it is the per-frame Lerp step.
/// </summary>
public class ScreenFader : MonoBehaviour {
	public bool isFading;
	public float fadeTime;
	public float currentFade;

	private Color startColor;
	private Color endColor;

	void Start () {
		GetComponent<Image> ().color = new Color (0f, 0f, 0f, 0f);
	}

	/// <summary>
	/// Not an iterator: the fade starts when this is called, even as a plain statement, and the
	/// returned routine only waits for it to land.
	/// </summary>
	public IEnumerator FadeToBlack(float speed) {
		StartFade (speed, 1f);
		return WaitForFade ();
	}

	public IEnumerator FadeToClear(float speed) {
		StartFade (speed, 0f);
		return WaitForFade ();
	}

	public IEnumerator FadeAndLoadLevel() {
		yield return StartCoroutine (FadeToBlack (0));
		Application.LoadLevel (DataController.getPlayerScene ());
	}

	/// <summary>
	/// The callers set DataController.animationToPlay and nextMap first.
	/// </summary>
	public IEnumerator FadeAndPlayAnimation() {
		yield return StartCoroutine (FadeToBlack (0));
		GetComponent<Animator> ().Play (DataController.animationToPlay);
		Application.LoadLevel (DataController.nextMap);
	}

	private void StartFade(float speed, float alpha) {
		if (speed <= 0f) {
			speed = 1f;
		}
		isFading = true;
		fadeTime = speed;
		currentFade = speed;
		startColor = GetComponent<Image> ().color;
		endColor = new Color (0f, 0f, 0f, alpha);
		GetComponent<Image> ().color = Color.Lerp (startColor, endColor, currentFade);
	}

	private IEnumerator WaitForFade() {
		while (isFading) {
			yield return null;
		}
	}

	void Update () {
		if (isFading) {
			if (GetComponent<Image> ().color == endColor) {
				isFading = false;
			} else {
				currentFade += fadeTime;
				GetComponent<Image> ().color = Color.Lerp (startColor, endColor, currentFade);
			}
		}
	}
}
