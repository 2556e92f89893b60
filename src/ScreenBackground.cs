using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Image counterpart of ScreenRawImage and ScreenText, for menu backgrounds and buttons. Always
/// fades to full alpha or zero, queuing one follow-up fade; a newly gained item can also slide in
/// from the middle of the screen.
/// </summary>
public class ScreenBackground : MonoBehaviour {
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

	void Start () {
		GetComponent<Image> ().color = new Color (GetComponent<Image> ().color.r, GetComponent<Image> ().color.g, GetComponent<Image> ().color.b, 0f);
		UpdateChildrenColor (GetComponent<Image> ().color);
	}

	public void FadeIn(float fadeTime) {
		if (isFading) {
			fadeInAfter = true;
			fadeNextTime = fadeTime;
		} else {
			StartFade (fadeTime, 1f);
		}
	}

	public void FadeOut(float fadeTime) {
		if (isFading) {
			fadeOutAfter = true;
			fadeNextTime = fadeTime;
		} else {
			StartFade (fadeTime, 0f);
		}
	}

	/// <summary>
	/// The object fades in while it slides from the middle of the screen back to where it rests,
	/// x and y arriving together at moveSpeedX per frame on x.
	/// </summary>
	public void FadeInFromMiddle(float fadeTime) {
		if (!isMoving) {
			targetPosition = transform.localPosition;
		}
		transform.localPosition = new Vector3 (0, 0, 0);
		float frames = Mathf.CeilToInt (-targetPosition.x / moveSpeedX);
		if (frames < 1) {
			frames = 1;
		}
		moveSpeedY = targetPosition.y / frames;
		isMoving = true;
		FadeIn (fadeTime);
	}

	private void StartFade(float fadeTime, float alpha) {
		isFading = true;
		this.fadeTime = fadeTime;
		currentFade = fadeTime;
		startColor = GetComponent<Image> ().color;
		endColor = new Color (startColor.r, startColor.g, startColor.b, alpha);
	}

	void Update () {
		if (isFading) {
			// As in ScreenRawImage, a queued fade-in wins over a queued fade-out, and fadeTime is the
			// per-frame Lerp step.
			if (GetComponent<Image> ().color == endColor) {
				isFading = false;
				if (fadeInAfter) {
					fadeInAfter = false;
					FadeIn (fadeNextTime);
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
				GetComponent<Image> ().color = Color.Lerp (startColor, endColor, currentFade);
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
				if (transform.localPosition.x - targetPosition.x < moveSpeedX)
				{
					newX = targetPosition.x;
				}
				else
				{
					newX = transform.localPosition.x - moveSpeedX;
				}
				if (Mathf.Abs (transform.localPosition.y - targetPosition.y) <= Mathf.Abs (moveSpeedY))
				{
					newY = targetPosition.y;
				}
				else
				{
					newY = transform.localPosition.y + moveSpeedY;
				}
				transform.localPosition = new Vector3 (newX, newY, targetPosition.z);
			}
		}
	}

	public void FinishFade() {
		GetComponent<Image> ().color = endColor;
		UpdateChildrenColor (endColor);
	}

	private void UpdateChildrenColor(Color newColor)
	{
		if (hasChildren) {
			// Children are matched by a tag equal to this object's name.
			foreach (GameObject child in GameObject.FindGameObjectsWithTag (name)) {
				child.GetComponent<Image> ().color = newColor;
			}
		}
	}
}
