/*
 * One-shot visual effect: PlayEffect moves the object, raises its sprite sorting order and picks
 * an animation by ID, and EndAnimation then destroys the whole object.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class BattleEffect : MonoBehaviour {

	//*** Animation IDs ***
	public static int EFFECT_GREEN_FIRE_EXPLOSION = 1;
	public static int EFFECT_SWIPE_UPWARDS = 2;
	public static int EFFECT_THREE_GUNSHOTS = 3;

	public void PlayEffect(Vector2 newPosition, int animationID) {
		transform.position = newPosition;
		GetComponent<Renderer>().sortingOrder = 100;
		GetComponent<Animator>().SetInteger("AnimationID", animationID);
	}

	public void EndAnimation() {
		Destroy(gameObject);
	}

}
