using UnityEngine;
using System.Collections;

/// <summary>
/// The camera of every map and battle scene, on the object named "Camera". It follows a target,
/// zooms and shakes, puts the player back where the game left her when a scene starts, and runs the
/// scene changes and the way into and out of battles. Subclasses are the cutscenes that a map runs
/// when it loads.
/// </summary>
public class CameraFollow : MonoBehaviour {

	public Transform target;
	public Vector3 targetVector3;

	public int eventStep = 0;

	/// <summary>
	/// The share of the way to the target covered each frame.
	/// </summary>
	private const float DEFAULT_SPEED = 0.2f;
	private float followSpeed = DEFAULT_SPEED;
	private Vector3 followPosition;

	private float defaultSize;
	private float zoomAmount = 1f;
	private float zoomTarget = 1f;
	private float zoomStep = 0f;

	private bool isShaking;
	private float shakeAmount;
	private float shakeDuration;

	void Start () {
		if (GetComponent<Camera> () != null) {
			defaultSize = GetComponent<Camera> ().orthographicSize;
		}
		ResetTarget ();
		GameObject player = GameObject.Find (DataController.getActivePlayer ());
		if (player != null) {
			// Back from a battle the player stands where she was; after a warp, a scene change or
			// a load she stands at the named target.
			if (DataController.playerVectorKnown) {
				player.transform.position = DataController.getPlayerVector ();
			} else if (DataController.getLastTarget () != string.Empty && GameObject.Find (DataController.getLastTarget ()) != null) {
				player.transform.position = GameObject.Find (DataController.getLastTarget ()).transform.position;
			}
			if (DataController.playerInputX != 0f || DataController.playerInputY != 0f) {
				player.GetComponent<Animator> ().SetFloat ("Input_X", DataController.playerInputX);
				player.GetComponent<Animator> ().SetFloat ("Input_Y", DataController.playerInputY);
				DataController.playerInputX = 0f;
				DataController.playerInputY = 0f;
			}
			transform.position = new Vector3 (player.transform.position.x, player.transform.position.y, transform.position.z);
		}
		followPosition = transform.position;
		StartCoroutine (SceneStarted ());
	}

	/// <summary>
	/// A frame later, once every object of the scene has started, the map's cutscene gets its first
	/// step.
	/// </summary>
	private IEnumerator SceneStarted () {
		yield return null;
		ContinueEvent ();
	}

	void Update () {
		Vector3 goal = target != null ? target.position : targetVector3;
		goal.z = followPosition.z;
		followPosition = Vector3.Lerp (followPosition, goal, followSpeed);

		Vector3 shake = Vector3.zero;
		if (isShaking) {
			shake = new Vector3 (Random.Range (-shakeAmount, shakeAmount), Random.Range (-shakeAmount, shakeAmount), 0f);
			if (shakeDuration != -1) {
				shakeDuration -= Time.deltaTime;
				if (shakeDuration <= 0) {
					StopShake ();
				}
			}
		}
		transform.position = followPosition + shake;

		if (zoomStep != 0f) {
			zoomAmount += zoomStep;
			if ((zoomStep > 0f && zoomAmount >= zoomTarget) || (zoomStep < 0f && zoomAmount <= zoomTarget)) {
				zoomAmount = zoomTarget;
				zoomStep = 0f;
			}
			ApplyZoom ();
		}
	}

	public virtual void ContinueEvent () {
	}

	/// <summary>
	/// Waits, then advances the event by one step.
	/// </summary>
	protected IEnumerator Wait (float duration) {
		yield return new WaitForSeconds (duration);
		ContinueEvent ();
	}

	public void SetSpeed (float speed) {
		followSpeed = speed;
	}

	public void ResetSpeed () {
		followSpeed = DEFAULT_SPEED;
	}

	public void ResetTarget () {
		GameObject player = GameObject.Find (DataController.getActivePlayer ());
		target = player != null ? player.transform : null;
	}

	public void SetZoomAmount (float amount) {
		zoomAmount = amount;
		zoomStep = 0f;
		ApplyZoom ();
	}

	public void ZoomIn (float from, float to, float step) {
		zoomAmount = from;
		zoomTarget = to;
		zoomStep = step;
		ApplyZoom ();
	}

	public void ZoomOut (float from, float step) {
		zoomAmount = from;
		zoomTarget = 1f;
		zoomStep = -step;
		ApplyZoom ();
	}

	private void ApplyZoom () {
		if (GetComponent<Camera> () != null) {
			GetComponent<Camera> ().orthographicSize = defaultSize / zoomAmount;
		}
	}

	/// <summary>
	/// A duration of -1 shakes until StopShake.
	/// </summary>
	public void Shake (float amount, float duration = -1) {
		isShaking = true;
		shakeAmount = amount;
		shakeDuration = duration;
	}

	public void StopShake () {
		isShaking = false;
	}

	/// <summary>
	/// Records the map and the target the player will stand at, so that saving and coming back from
	/// a battle find them.
	/// </summary>
	public IEnumerator ChangeScene (string sceneName, string targetName) {
		yield return StartCoroutine (GameObject.Find ("ScreenFader").GetComponent<ScreenFader> ().FadeToBlack (0));
		DataController.setPlayerScene (sceneName);
		DataController.setLastTarget (targetName);
		Application.LoadLevel (sceneName);
	}

	/// <summary>
	/// A scripted battle, started the way an enemy's touch starts one, with neither side having
	/// priority. The running event is dropped so that it does not carry into the battle.
	/// </summary>
	public IEnumerator StartBattle (int battleID, string enemyObjectName) {
		EventController.DisableEveryone (true);
		EventController.ResetEventData ();
		DataController.setCurrentBattle (battleID);
		SoundController.PlaySong ("song_battle_start", true);
		BattleController.enemyPriority = false;
		BattleController.playerPriority = false;

		ScreenColor sc = GameObject.Find ("ScreenColor").GetComponent<ScreenColor> ();
		sc.ChangeColor (new Color (0f, 0f, 1f, 0.5f));
		GameObject.Find ("ScreenColor").transform.position = GameObject.Find (enemyObjectName).transform.position;
		yield return StartCoroutine (sc.FadeToBlack ());
		yield return StartCoroutine (GameObject.Find ("ScreenFader").GetComponent<ScreenFader> ().FadeToBlack (0));

		DataController.setPlayerVector (GameObject.Find (DataController.getActivePlayer ()).transform.position);
		Application.LoadLevel (DataController.getBattleList () [battleID].battleMap);
	}

	/// <summary>
	/// Called once the battle is over: a victory goes back to the map where the player stood, a
	/// defeat to the title.
	/// </summary>
	public void EndBattle (bool playerWon) {
		StartCoroutine (LeaveBattle (playerWon));
	}

	private IEnumerator LeaveBattle (bool playerWon) {
		// Leaves the experience and skill point lines on screen long enough to be read.
		yield return new WaitForSeconds (2f);
		yield return StartCoroutine (GameObject.Find ("ScreenFader").GetComponent<ScreenFader> ().FadeToBlack (0));
		if (playerWon) {
			Application.LoadLevel (DataController.getPlayerScene ());
		} else {
			// The kept position is dropped, so that the next game does not start there.
			DataController.playerVectorKnown = false;
			Application.LoadLevel ("menu_main");
		}
	}
}
