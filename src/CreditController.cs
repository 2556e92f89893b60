/*
 * Plays the credits one entry at a time on the CreditTitle and CreditText labels. Update runs a
 * per-frame fade on a shared alpha, and whenever alpha falls to zero LoadNextCredit lays out the
 * next entry and adopts that entry's speed. When no entry is left, isDone stops all further
 * updates.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CreditController : MonoBehaviour {

	/*** Instance Variables ***/
	private float creditSpeed = 0.01f;
	/// <summary>
	/// The table has this many slots but Start fills only the first 16, and LoadNextCredit ends the
	/// credits at the first empty slot.
	/// </summary>
	private int NUM_CREDITS = 31;
	
	private float currentAlpha;
	/// <summary>
	/// Index of the shown entry; it starts at -1 so the first LoadNextCredit call moves it to 0.
	/// </summary>
	private int currentText;
	private bool fadeIn;
	private bool isDone;
	
	private CreditText[] creditTexts;

	void Start() {

		creditTexts = new CreditText[NUM_CREDITS];
		creditTexts[0] = new CreditText("Written & Developed by", "Sam K. Rivers", 40, 0.005f);
		creditTexts[1] = new CreditText("Modeling by Daz3D Artists", string.Empty, 30, 0.0075f);
		creditTexts[2] = new CreditText("Daz Originals, artist01, artist02, artist03, artist04, artist05", string.Empty, 30, 0.0075f);
		creditTexts[3] = new CreditText("artist06, artist07, artist08, artist09, artist10", string.Empty, 30, 0.0075f);
		creditTexts[4] = new CreditText("artist11, artist12, artist13, artist14" , string.Empty, 30, 0.0075f);
		creditTexts[5] = new CreditText("Additional 3D Modeling", "Sam K. Rivers, Chris Holt & Pat Rivers", 25, 0.0075f);
		creditTexts[6] = new CreditText("Animations", "Sam K. Rivers", 30, 0.0075f);
		creditTexts[7] = new CreditText("Sounds by Freesound.org Artists", string.Empty, 30, 0.01f);
		creditTexts[8] = new CreditText("sounduser01, sounduser02, sounduser03, sounduser04, sounduser05", string.Empty, 30, 0.01f);
		creditTexts[9] = new CreditText("sounduser06, sounduser07, sounduser08, sounduser09, sounduser10, sounduser11", string.Empty, 30, 0.01f);
		creditTexts[10] = new CreditText("sounduser12, sounduser13, sounduser14, sounduser15, sounduser16, sounduser17", string.Empty, 30, 0.01f);
		creditTexts[11] = new CreditText("sounduser18, sounduser19, sounduser20, Morgan Lane", string.Empty, 30, 0.01f);
		creditTexts[12] = new CreditText("Additional Sounds by", "Robin Hale", 30, 0.0075f);
		creditTexts[13] = new CreditText("Music by", "Taylor Brooks & Robin Hale", 30, 0.0075f);
		creditTexts[14] = new CreditText("Thank you for playing!", string.Empty, 30, 0.01f);
		creditTexts[15] = new CreditText("Calbelor Studios", string.Empty, 30, 0.01f);

		currentText = -1;
		currentAlpha = 0.0f;
		isDone = false;
	}

	void Update() {
		if(!isDone) {
			// Alpha at or below zero means the previous entry has fully faded out, or none has
			// been shown yet, so the next one is loaded.
			if(currentAlpha <= 0) {
				if(LoadNextCredit()) {
					currentAlpha += creditSpeed;
					UpdateCreditAlpha(currentAlpha);
				} else {
					isDone = true;
				}
			} else if(currentAlpha >= 1) {
				// Reaching full alpha turns the fade around, and the first step down happens in
				// this same frame.
				fadeIn = false;
				currentAlpha -= creditSpeed;
				UpdateCreditAlpha(currentAlpha);
			} else if(fadeIn) {
				currentAlpha += creditSpeed;
				UpdateCreditAlpha(currentAlpha);
			} else {
				currentAlpha -= creditSpeed;
				UpdateCreditAlpha(currentAlpha);
			}
		}
	}

	private bool LoadNextCredit() {
		currentText++;
		if(currentText >= NUM_CREDITS || creditTexts[currentText] == null)
			return false;

		fadeIn = true;

		// Example: at speed 0.0075, alpha climbs from near 0 to 1 in about 133 frames and falls
		// back in about as many.
		creditSpeed = creditTexts[currentText].GetSpeed();
		GameObject.Find("CreditTitle").GetComponent<Text>().fontSize = creditTexts[currentText].GetSize();
		GameObject.Find("CreditText").GetComponent<Text>().fontSize = creditTexts[currentText].GetSize();

		// Layout depends on which half is empty: text alone goes to y 130, a title alone goes to y
		// 140, and both put the title at 170 above the text at 66.
		if(creditTexts[currentText].GetTitle().Equals(string.Empty))
			GameObject.Find("CreditText").transform.localPosition = new Vector2(-5, 130);
		else if(creditTexts[currentText].GetText().Equals(string.Empty))
			GameObject.Find("CreditTitle").transform.localPosition = new Vector2(-5, 140);
		else {
			GameObject.Find("CreditText").transform.localPosition = new Vector2(-5, 66);
			GameObject.Find("CreditTitle").transform.localPosition = new Vector2(-5, 170);
		}

		// Starting one step above zero keeps Update from seeing alpha at or below zero and loading
		// yet another entry.
		currentAlpha = creditSpeed;
		UpdateCreditAlpha(currentAlpha);

		// Both labels are written every time, so an empty half clears whatever the previous entry
		// left there.
		if(!creditTexts[currentText].GetTitle().Equals(string.Empty)) {
			GameObject.Find("CreditTitle").GetComponent<Text>().text = creditTexts[currentText].GetTitle();
		} else {
			GameObject.Find("CreditTitle").GetComponent<Text>().text = string.Empty;
		}

		if(!creditTexts[currentText].GetText().Equals(string.Empty)) {
			GameObject.Find("CreditText").GetComponent<Text>().text = creditTexts[currentText].GetText();
		} else {
			GameObject.Find("CreditText").GetComponent<Text>().text = string.Empty;
		}

		return true;
	}

	private void UpdateCreditAlpha(float newAlpha) {
		GameObject.Find("CreditTitle").GetComponent<Text>().color = new Color(0.0f, 1.0f, 1.0f, newAlpha);
		GameObject.Find("CreditText").GetComponent<Text>().color = new Color(0.0f, 1.0f, 1.0f, newAlpha);
	}

}
