/*
 * Moves an NPC that wanders, chases the player or walks to a named object, and starts battles on
 * contact. Start removes the NPC if it is beaten, hidden or not yet shown; otherwise EnableNPC may
 * start DecideAction. That coroutine picks a direction, sets isWalking for half a second, waits a
 * random time and then starts itself again. Update turns isWalking and moveDirection into animator
 * values and Rigidbody2D movement. Collisions either finish a walk for an event or start a battle.
 * Subclasses supply ContinueEvent.
 */
using UnityEngine;
using System.Collections;

public class NPCMovement : MonoBehaviour {

	private Rigidbody2D rbody;
	private Animator anim;

	/// <summary>
	/// Gates both Update and DecideAction. EnableNPC sets it only when the beaten/hide/show checks
	/// pass.
	/// </summary>
	private bool npcEnabled = false; // Is the NPC enabled for movement?

	private bool isWalking = false;
	/// <summary>
	/// One of the PositionController direction values. Random wandering picks 1 to 8, because the
	/// upper bound of the int Random.Range is exclusive.
	/// </summary>
	private int moveDirection = 0;
	/// <summary>
	/// 1 wanders randomly. 2 wanders until the player enters a box of targetDistance around it,
	/// then chases. Any other value never starts DecideAction from EnableNPC.
	/// </summary>
	public int moveType = 0;

	public int enemyID = 0; // Does this NPC start a battle (if >0)? If so, which battle?
	public int hideFlag = 0; // Does this NPC get deactivated on a certain flag?
	public int showFlag = 0; // Does this NPC only appear once a certain flag is set?

	public int facingDirection = 0;

	public bool isPartyMember = false;

	/// <summary>
	/// Half-width of the square detection box used by moveType 2, on each axis.
	/// </summary>
	private float targetDistance = 2f;
	private int movementSpeed = 4;
	private float waitMin = 0.6f;
	private float waitMax = 1.8f;
	private bool targetFound = false;
	/// <summary>
	/// Cleared when a battle starts so that OnCollisionExit2D no longer re-enables the NPC.
	/// </summary>
	private bool isNotFighting = true;

	public bool isStill = false;

	/// <summary>
	/// Name of an object to walk to for an event. While it is not empty, DecideAction steers toward
	/// that object instead of wandering or chasing.
	/// </summary>
	private string reachTargetForEvent = string.Empty;
	private Coroutine decideAction;

	public int eventStep = 0;

	// Use this for initialization
	void Start () {
		// With isStill set, rbody and anim are never cached, and the physics and animator paths
		// guarded by isStill are skipped.
		if (!isStill) {
			// Do this when the game starts.
			rbody = GetComponent<Rigidbody2D> ();
			anim = GetComponent<Animator> ();
		}

		// If the NPC is registered as already beaten, destroy it.
		if ( (enemyID > 0 && DataController.getBattleList()[enemyID].isOver) ||
			(hideFlag != 0 && DataController.getGameFlag(hideFlag)) ||
			(showFlag != 0 && !DataController.getGameFlag(showFlag)) ) {

			// Destroy only takes effect at the end of the frame, so the NPC is disabled first.
			DisableNPC();
			Destroy(gameObject);

		} else {
		
			// If this is a party member...
			if (isPartyMember) {
				// Disable movement on them.
				DisableNPC ();
			} else {
				// Otherwise, let them move around.
				EnableNPC ();
			}

			eventStep = 0;
		}

		if (facingDirection != 0) { FaceDirection(facingDirection); }
	}

	public void DisableNPC() {
		
		npcEnabled = false;
		if (!isStill) {
			// Disable every possible option (no moving, no updating animation)
			GetComponent<Rigidbody2D> ().bodyType = RigidbodyType2D.Static;
			GetComponent<Animator> ().SetBool ("PlayerEnabled", false);
			GetComponent<Animator> ().SetBool ("IsWalking", false);
		}
	}

	public void EnableNPC() {
		
		// These are the same checks as in Start, so an NPC that becomes beaten or hidden mid-scene
		// refuses to move again.
		if ( (enemyID > 0 && DataController.getBattleList()[enemyID].isOver) ||
		    (hideFlag != 0 && DataController.getGameFlag(hideFlag)) ||
		    (showFlag != 0 && !DataController.getGameFlag(showFlag)) ) {

			Debug.Log ("Tried to enable this NPC, but can't: " + name);

		} else {


			npcEnabled = true;

			if (!isStill) {
				
				GetComponent<Rigidbody2D> ().bodyType = RigidbodyType2D.Dynamic;
				GetComponent<Animator> ().SetBool ("PlayerEnabled", true);
				

				// Only moveType 1 or 2 starts the decision loop. Any other value leaves the NPC
				// standing. A loop still waiting from before a DisableNPC is stopped, so only one
				// runs.
				if (moveType == 1 || moveType == 2) {
					if (decideAction != null) { StopCoroutine (decideAction); }
					decideAction = StartCoroutine (DecideAction ());
				}
			}

		}

	}
	
	// Update is called once per frame
	void Update () {
		
		if (npcEnabled && isWalking) {
			
			// Each flag is checked every walking frame and set only when it is false.
			if (!anim.GetBool("IsWalking")) {
				anim.SetBool("IsWalking", true);
			}
			
			if (!anim.GetBool("PlayerEnabled")) {
				anim.SetBool("PlayerEnabled", true);
			}
			
			Vector2 movement = new Vector2 (0, 0);

			// The last movement direction becomes the facing that battle priority reads.
			facingDirection = moveDirection;

			// Actual movement section
			if (moveDirection == PositionController.UP) {
				movement.y = 1f;
			} else if (moveDirection == PositionController.UPRIGHT) {
				movement.y = 1f; movement.x = 1f;
			} else if (moveDirection == PositionController.RIGHT) {
				movement.x = 1f;
			} else if (moveDirection == PositionController.DOWNRIGHT) {
				movement.x = 1f; movement.y = -1f;
			} else if (moveDirection == PositionController.DOWN) {
				movement.y = -1f;
			} else if (moveDirection == PositionController.DOWNLEFT) {
				movement.y = -1f; movement.x = -1f;
			} else if (moveDirection == PositionController.LEFT) {
				movement.x = -1f;
			} else if (moveDirection == PositionController.UPLEFT) {
				movement.x = -1f; movement.y = 1f;
			}

			anim.SetFloat ("Input_X", movement.x);
			anim.SetFloat ("Input_Y", movement.y);
			
			// Diagonals keep full animator input but have their vertical speed cut. For example,
			// UPRIGHT at speed 4 moves (4, 1.8) units per second.
			if (movement.x != 0 && movement.y != 0) {
				movement.y *= .45f;
			}

			rbody.MovePosition(rbody.position + movement * Time.deltaTime * movementSpeed);
		}
	}

	/// <summary>
	/// Unity runs a collision handler that returns IEnumerator as a coroutine, which lets the
	/// battle fades below be awaited.
	/// </summary>
	IEnumerator OnCollisionEnter2D(Collision2D other) {

		if (npcEnabled && !isStill) {
			// Reaching the event target clears it and stops the NPC before
			// EventController.ContinueEvent advances the event.
			if (other.gameObject.name == reachTargetForEvent) {
				reachTargetForEvent = string.Empty;
				DisableNPC();
				EventController.ContinueEvent();
			} else if (other.gameObject.tag == "PLAYER") {

				// Touching the player stops the NPC even when no battle follows. OnCollisionExit2D
				// re-enables it later.
				rbody.isKinematic = true;
				DisableNPC ();

				if (enemyID != 0) {

					isNotFighting = false;
					EventController.DisableEveryone(true);

					Debug.Log("Starting battle with enemy " + enemyID);
					DataController.setCurrentBattle (enemyID);

					SoundController.PlaySong("song_battle_start", true);
					
					ScreenFader sf = GameObject.Find ("ScreenFader").GetComponent<ScreenFader> ();
					ScreenColor sc = GameObject.Find ("ScreenColor").GetComponent<ScreenColor> ();
					
					Debug.Log("Npc facing: " + facingDirection + ", Player facing: " + GameObject.Find(DataController.getActivePlayer()).GetComponent<PlayerMovement>().facingDirection + ", Is behind? " + PositionController.IsBehind(facingDirection, GameObject.Find(DataController.getActivePlayer()).GetComponent<PlayerMovement>().facingDirection) + ", IsFacing? " + PositionController.IsFacingPosition(transform.position, facingDirection, GameObject.Find(DataController.getActivePlayer()).transform.position));

					// Enemy priority, shown red, needs IsBehind(npc facing, player facing)
					// together with the NPC facing the player's position. Player priority, shown
					// green, uses IsBehind with the arguments swapped. Anything else is blue, with
					// neither side having priority.
					if (PositionController.IsBehind(facingDirection, (GameObject.Find (DataController.getActivePlayer())).GetComponent<PlayerMovement>().facingDirection)
					    && PositionController.IsFacingPosition(transform.position, facingDirection, GameObject.Find(DataController.getActivePlayer()).transform.position)) {
						
						// Enemy has facing priority. Highest damage.
						sc.ChangeColor (new Color (1f, 0f, 0f, 0.5f));
						
						BattleController.enemyPriority = true;
						BattleController.playerPriority = false;
						
					} else if (PositionController.IsBehind(GameObject.Find (DataController.getActivePlayer())
					                                                              .GetComponent<PlayerMovement>().facingDirection, facingDirection)) {

						sc.ChangeColor (new Color (0f, 1f, 0f, 0.5f));
						
						BattleController.playerPriority = true;
						BattleController.enemyPriority = false;
						
					} else {

						sc.ChangeColor (new Color (0f, 0f, 1f, 0.5f));
						
						BattleController.enemyPriority = false;
						BattleController.playerPriority = false;
						
					}
					
					
					// The colour fade starts at the NPC, and the black fade runs only after it
					// finishes.
					GameObject.Find ("ScreenColor").transform.position = transform.position;
					yield return StartCoroutine (sc.FadeToBlack ());
					yield return StartCoroutine (sf.FadeToBlack (0));
					

					// The player's position is saved before the battle scene replaces this one.
					DataController.setPlayerVector (GameObject.Find(DataController.getActivePlayer()).transform.position);

					
					Application.LoadLevel (DataController.getBattleList()[enemyID].battleMap);
				}
			}
		}
	}
		
	void OnCollisionExit2D(Collision2D other) {
		// The body is made Static first. If EnableNPC's checks fail, the NPC stays Static.
		if (isNotFighting && !isStill) {
			if (other.gameObject.tag == "PLAYER") {
				rbody.bodyType = RigidbodyType2D.Static;
				EnableNPC();
			}
		}
	}

	/// <summary>
	/// Each pass does one decision and one optional step, then starts a fresh copy of itself,
	/// storing the handle in decideAction so it can be stopped. A pass that begins with npcEnabled
	/// false ends the loop.
	/// </summary>
	IEnumerator DecideAction() {
		// This is how it decides what to do.
		
		if (npcEnabled) {
			
			bool doMove = true;

			if (reachTargetForEvent == string.Empty) {

				// Party members count as having already found the player, so with moveType 2 they
				// follow at once.
				if (!targetFound && isPartyMember) { targetFound = true; }
				
				if (moveType == 2 && !targetFound) {
					// Process for going to the target.
				
					// Check if it's on top of us.
					float targetXDifference = GetComponent<Rigidbody2D> ().transform.position.x - GameObject.Find (DataController.getActivePlayer()).transform.position.x;
					float targetYDifference = GetComponent<Rigidbody2D> ().transform.position.y - GameObject.Find (DataController.getActivePlayer()).transform.position.y;
					
					// With targetDistance 2, an NPC at (3,1) and the player at (1.5,0) gives
					// differences 1.5 and 1, so the player is found. The chase block below runs in
					// the same pass and lowers the waits again.
					if (targetXDifference >= -targetDistance && targetXDifference <= targetDistance
					    && targetYDifference >= -targetDistance && targetYDifference <= targetDistance) {
						
						movementSpeed = 4;
						waitMin = 0.2f;
						waitMax = 0.6f;
						targetFound = true;
					}
				
				}
				
				if (moveType == 2 && targetFound) {
					// Process for chasing the target.
					
					float targetXDifference = rbody.transform.position.x - GameObject.Find (DataController.getActivePlayer()).transform.position.x;
					float targetYDifference = rbody.transform.position.y - GameObject.Find (DataController.getActivePlayer()).transform.position.y;
					
				
					// A party member within 1.5 on both axes stays put but still updates
					// moveDirection, and keeps its previous wait range.
					if (isPartyMember && targetXDifference > -1.5f && targetXDifference < 1.5f && targetYDifference > -1.5f && targetYDifference < 1.5f) {
						doMove = false;
					} else {
						
						waitMin = 0.1f;
						waitMax = 0.2f;
					}


					// Check which direction we need to go.
					moveDirection = getDirectionForTarget(targetXDifference, targetYDifference);
					
				} else {
					// Move like crap moves in a random direction.
					moveDirection = Random.Range (1, 9);
				}
			} else {

				waitMin = 0.1f;
				waitMax = 0.2f;

				// Event walks ignore moveType, and they also run for party members.
				float xDiff = rbody.transform.position.x - GameObject.Find (reachTargetForEvent).transform.position.x;
				float yDiff = rbody.transform.position.y - GameObject.Find (reachTargetForEvent).transform.position.y;

				moveDirection = getDirectionForTarget(xDiff, yDiff);

			}

			// Do a move if this NPC can.
			if (doMove) {
				isWalking = true;
				GetComponent<Animator> ().SetBool ("IsWalking", true);
				// Each step walks for 0.5 seconds before OrderController.UpdateOrder runs.
				yield return new WaitForSeconds (0.5f);
				OrderController.UpdateOrder ();
				GetComponent<Animator> ().SetBool ("IsWalking", false);
				isWalking = false;
			}

			// Decide how long to wait to go again
			float waitTime = Random.Range (waitMin, waitMax);
			yield return new WaitForSeconds (waitTime);
			// The outer coroutine ends right after starting the next one, so only the newest
			// handle is kept.
			decideAction = StartCoroutine (DecideAction ());
		}
	}

	/// <summary>
	/// The differences are self minus target, so a negative value means the target lies right or
	/// up. When |x| and |y| are within 2 of each other, the result is diagonal. For example,
	/// (-3,-2) gives UPRIGHT, while (5,1) differs by 4 and gives LEFT. A zero difference in the
	/// diagonal branch falls through to DOWNLEFT.
	/// </summary>
	private int getDirectionForTarget(float xDiff, float yDiff) {
	
		if (Mathf.Abs (Mathf.Abs (xDiff) - Mathf.Abs (yDiff)) < 2f) {
			// Head diagonally.
			if (xDiff < 0 && yDiff < 0) {
				return PositionController.UPRIGHT;
			} else if (xDiff < 0 && yDiff > 0) {
				return PositionController.DOWNRIGHT;
			} else if (xDiff > 0 && yDiff < 0) {
				return PositionController.UPLEFT;
			} else {
				return PositionController.DOWNLEFT;
			}
		} else if (Mathf.Abs (xDiff) > Mathf.Abs (yDiff)) {
			// Move along X.
			if (xDiff < 0) {
				return PositionController.RIGHT;
			} else {
				return PositionController.LEFT;
			}
		} else {
			// Move along Y.
			if (yDiff < 0) {
				return PositionController.UP;
			} else {
				return PositionController.DOWN;
			}
		}
	}

	public void WalkToTargetForEvent(string targetName) {
		Debug.Log ("Ok! Gonna go find " + targetName);
		reachTargetForEvent = targetName;
		// EnableNPC must pass its checks; otherwise npcEnabled stays false and the loop started
		// below ends at once.
		EnableNPC ();
		// EnableNPC may already have started a loop for moveType 1 or 2, which this one replaces.
		if (decideAction != null) { StopCoroutine (decideAction); }
		decideAction = StartCoroutine (DecideAction ());
	}

	public void FaceDirection(int direction) {
		
		// Only the animator input changes here, not the facingDirection field.
		Vector2 movement = PositionController.GetMovementVector (direction);

		GetComponent<Animator> ().SetFloat ("Input_X", movement.x);
		GetComponent<Animator> ().SetFloat ("Input_Y", movement.y);
	}

	/// <summary>
	/// The NPC takes the negated animator input of the active player so that it faces them. anim is
	/// null for isStill NPCs, which is why the guard is needed.
	/// </summary>
	public void FacePlayer() {

		if (!isStill) {
			// Store the player's Input_X and Input_Y.
			float playerX = GameObject.Find(DataController.getActivePlayer()).GetComponent<Animator>().GetFloat ("Input_X");
			float playerY = GameObject.Find(DataController.getActivePlayer()).GetComponent<Animator>().GetFloat ("Input_Y");
			// Give the opposite to ourselves.
			anim.SetFloat("Input_X", -playerX);
			anim.SetFloat("Input_Y", -playerY);
		}
	}

	public virtual void SubmitEvent () {
		FacePlayer ();
		ContinueEvent ();
	}

	/// <summary>
	/// Empty here; subclasses override it to run their own event steps.
	/// </summary>
	public virtual void ContinueEvent () {
	}

	public void PlayAnimation(int animationID) {
		GetComponent<Animator> ().SetInteger ("AnimationID", animationID);
	}

	/// <summary>
	/// Lets subclasses pause an event step and then call their ContinueEvent.
	/// </summary>
	protected IEnumerator Wait(float duration) {
		yield return new WaitForSeconds (duration);
		ContinueEvent();
	}
}
