/*
 * Fades a RawImage, plus any objects tagged with this object's name, between alpha values by
 * stepping a lerp factor once per frame, and can slide it toward a target position. FadeIn and
 * FadeOut take the current color as the start and set the end alpha. Update advances the fade
 * until the color equals the end, then starts at most one queued fade. A call made during a fade
 * is queued rather than interrupting it.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScreenRawImage : MonoBehaviour {
	public bool isFading;
	public float fadeTime;
	public float currentFade;

	private bool fadeInAfter;
	private bool fadeOutAfter;
	private float fadeNextTime;
	private Color startColor;
	private Color endColor;

	public bool hasChildren = true;

	private bool isMoving;
	private float moveSpeedX = 50f;
	private Vector3 targetPosition;
	private float moveSpeedY;
	private string newTextureName;

	void Start () {
		// Starts fully transparent so the first FadeIn begins from alpha 0.
		this.GetComponent<RawImage> ().color = new Color (1f,1f,1f,0f);
		UpdateChildrenColor (new Color(1f,1f,1f,0f));
	}

	public void FadeIn(float fadeTime, string imageName, float alphaColor = 1f) {
		// While a fade runs, the request is stored for Update to start after the current fade
		// ends; a queued fade-in takes precedence over a queued fade-out, and it runs with the
		// default alpha of 1.
		if (isFading) {
			fadeInAfter = true;
			fadeNextTime = fadeTime;
			newTextureName = imageName;
		} else {
			isFading = true;
			this.fadeTime = fadeTime;
			currentFade = fadeTime;
			startColor = GetComponent<RawImage> ().color;
			endColor = new Color (startColor.r, startColor.g, startColor.b, alphaColor);

			// A null name keeps the current texture.
			if (imageName != null) {
				Texture2D img = Resources.Load (imageName) as Texture2D;
				GetComponent<RawImage> ().texture = img;
			}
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
			startColor = GetComponent<RawImage> ().color;
			endColor = new Color (startColor.r, startColor.g, startColor.b, 0f);
		}
	}

	void Update () {
		if (isFading) {
			if (GetComponent<RawImage> ().color == endColor) {
				isFading = false;
				if (fadeInAfter) {
					fadeInAfter = false;
					FadeIn (fadeNextTime, newTextureName);
				}
				else if (fadeOutAfter) {
					fadeOutAfter = false;
					FadeOut (fadeNextTime);
				}
			} else
			{
				// The step is per frame, not per second: fadeTime 0.25 gives factors 0.5, 0.75,
				// then 1, so the fade ends on the third frame; above 1 the lerp clamps and jumps
				// straight to the end color.
				if (fadeTime <= 1f)
				{
					currentFade += fadeTime;
				}
				GetComponent<RawImage> ().color = Color.Lerp (startColor, endColor, currentFade);
				UpdateChildrenColor (Color.Lerp (startColor, endColor, currentFade));
			}
		}

		if (isMoving) {
			if (transform.localPosition == targetPosition) {
				isMoving = false;
			}
			else
			{
				float newX;
				float newY;
				// Moves left by moveSpeedX and up by moveSpeedY each frame, snapping to the target
				// once within one step: x 120 toward 0 goes 70, 20, then 0.
				if (transform.localPosition.x - targetPosition.x < moveSpeedX)
				{
					newX = targetPosition.x;
				}
				else
				{
					newX = transform.localPosition.x - moveSpeedX;
				}
				if (transform.localPosition.y - targetPosition.y > -moveSpeedY)
				{
					newY = targetPosition.y;
				}
				else
				{
					newY = transform.localPosition.y + moveSpeedY;
				}
				transform.localPosition = new Vector3 (newX, newY, 0);
			}
		}
	}

	/// <summary>
	/// Jumps to the end color; the next Update sees the match and ends the fade, starting any
	/// queued one.
	/// </summary>
	public void FinishFade() {
		GetComponent<RawImage> ().color = endColor;
		UpdateChildrenColor (endColor);
	}

	private void UpdateChildrenColor(Color newColor)
	{
		if (hasChildren) {
			// Children are found by a tag equal to this object's name, and each one needs a
			// RawImage.
			GameObject[] children = GameObject.FindGameObjectsWithTag (name);

			foreach (GameObject child in children) {
				child.GetComponent<RawImage> ().color = newColor;
			}
		}
	}
}
