/*
 * Moves a 2D player character each frame in one of three modes. It can walk by itself toward a
 * named target for a scripted event, or move from keyboard or cross-platform touch input while
 * enabled and no menu is shown. Otherwise, while this object is the active player, it passes
 * Submit presses on to EventController. Collision callbacks record the names of the NPC, door or
 * item being touched, and Submit in free movement calls SubmitEvent on the first non-empty one.
 * Public methods let event code disable or enable control, turn the character, play animations and
 * sounds, and start a walk to a target. Touching that target clears it and calls
 * EventController.ContinueEvent.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerMovement : MonoBehaviour
{
    /// <summary>
    /// Units per second, multiplied by Time.deltaTime in both move methods; at 60 fps a straight
    /// step covers 4/60, about 0.067 units.
    /// </summary>
    private int movementSpeed = 4;

    private Rigidbody2D rbody;
    private Animator anim;

    /// <summary>
    /// Gates input-driven movement and the recording of touched objects in OnCollisionEnter2D;
    /// DisablePlayer and EnablePlayer toggle it.
    /// </summary>
    private bool playerEnabled = true;
    /// <summary>
    /// Set on the first nonzero input and never cleared here; read through PlayerStartedMoving.
    /// </summary>
    private bool startedMoving;

    /// <summary>
    /// Holds a PositionController direction constant, updated from movement input and
    /// FaceDirection.
    /// </summary>
    public int facingDirection;

    /// <summary>
    /// Objects are kept by name and looked up with GameObject.Find when used, with empty meaning
    /// none. Only one of each kind is held, so a second touch overwrites the first.
    /// </summary>
    private string closestNPC = string.Empty;
    private string closestDoor = string.Empty;
    private string closestItem = string.Empty;
    /// <summary>
    /// While non-empty, Update walks toward this object and ignores input, even when playerEnabled
    /// is false.
    /// </summary>
    private string reachTargetForEvent = string.Empty;

    /// <summary>
    /// Local position at which the rigidbody was last reset while idle.
    /// </summary>
    private float previousX;
    private float previousY;

    /// <summary>
    /// Set by PlayAnimationOnOther and read by PlayBattleEffectOnOther, so the battle effect needs
    /// an earlier PlayAnimationOnOther call.
    /// </summary>
    private string otherForEvents;
    private int otherAnimationID;
    private string otherSoundEffect;

    void Start()

    {
        startedMoving = false;
        facingDirection = PositionController.UP;
        // Components are cached here, so EnablePlayer tests anim in case it runs before Start.
        rbody = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
        if (playerEnabled)
        {
            anim.SetBool("PlayerEnabled", true);
        }
    }
    
    void Update()
    {
        Vector2 movementVector;
        
        //check if player is allowed to move (due to events, actived dialog, etc)
        if (reachTargetForEvent != string.Empty)
        {
            // Positive xDiff means the target lies to the left, and positive yDiff means it lies
            // below.
            float xDiff = transform.position.x - GameObject.Find(reachTargetForEvent).transform.position.x;
            float yDiff = transform.position.y - GameObject.Find(reachTargetForEvent).transform.position.y;
            int direction = getDirectionForTarget(xDiff, yDiff);
            // Each direction becomes unit axis values; diagonals give (±1, ±1), and movePlayer
            // then shortens their vertical part.
            movementVector = new Vector2();
            if (direction == PositionController.UP)
            {
                movementVector.y = 1.0f;
            }
            else if (direction == PositionController.UPRIGHT)
            {
                movementVector.y = 1.0f;
                movementVector.x = 1.0f;
            }
            else if (direction == PositionController.RIGHT)
            {
                movementVector.x = 1.0f;
            }
            else if (direction == PositionController.DOWNRIGHT)
            {
                movementVector.x = 1.0f;
                movementVector.y = -1.0f;
            }
            else if (direction == PositionController.DOWN)
            {
                movementVector.y = -1.0f;
            }
            else if (direction == PositionController.DOWNLEFT)
            {
                movementVector.y = -1.0f;
                movementVector.x = -1.0f;
            }
            else if (direction == PositionController.LEFT)
            {
                movementVector.x = -1.0f;
            }
            else if (direction == PositionController.UPLEFT)
            {
                movementVector.x = -1.0f;
                movementVector.y = 1.0f;
            }
            movePlayer(movementVector);
        }
        else if (playerEnabled && !EventController.menuDisplayed)
        {

            // Keyboard and gamepad axes are checked first; touch axes count only when those are
            // zero.
            movementVector = new Vector2(Input.GetAxisRaw("Horizontal"), Input.GetAxisRaw("Vertical"));

            Vector2 movementVectorMobile = new Vector2(UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetAxisRaw("Horizontal"), UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetAxisRaw("Vertical"));

            if (movementVector != Vector2.zero)
            {
                if (!startedMoving)
                {
                    startedMoving = true;
                }
                movePlayer(movementVector);
                facingDirection = PositionController.GetPositionFromMovementVector(movementVector);
            }
            else if(movementVectorMobile != Vector2.zero)
            {
                if (!startedMoving)
                {
                    startedMoving = true;
                } 
                movePlayerMobile(movementVectorMobile);
                facingDirection = PositionController.GetPositionFromMovementVector(movementVectorMobile);

            }
            else
            {
                if (anim.GetBool("IsWalking"))
                {
                    // The idle branch stops the walk animation once, not every frame.
                    anim.SetBool("IsWalking", false);

                }

                //Added to solve a bug with the player/npc collider misalignment after diagonal movements
                if (previousX != transform.localPosition.x || previousY != transform.localPosition.y)
                {
                    // Switching the body to Static and back to Dynamic resets its physics state;
                    // the stored position limits this to once per new resting spot.
                    GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Static;
                    GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Dynamic;
                    previousX = transform.localPosition.x;
                    previousY = transform.localPosition.y;
                }
                
            }
            // When several objects are touched, the NPC wins over the door, and the door over the
            // item.
            if(Input.GetButtonUp("Submit")
                || UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp("Submit"))
            {
                Debug.Log(closestNPC);
                if(closestNPC != string.Empty)
                {
                    GameObject.Find(closestNPC).GetComponent<NPCMovement>().SubmitEvent();
                }
                else if (closestDoor != string.Empty)
                {
                    GameObject.Find(closestDoor).GetComponent<DoorMovement>().SubmitEvent();
                }
                else if (closestItem != string.Empty)
                {
                    GameObject.Find(closestItem).GetComponent<ItemMovement>().SubmitEvent();
                }
            }
        }
        else if(name == DataController.getActivePlayer())
        {
            if (Input.GetButtonUp("Submit")
                 || UnityStandardAssets.CrossPlatformInput.CrossPlatformInputManager.GetButtonUp("Submit"))
            {
                if(EventController.currentEvent != string.Empty && EventController.waitingForSubmit)
                {
                    EventController.ContinueEvent();
                }
            }
        }
        
    }
    /// <summary>
    /// Same check as the disabled-player branch of Update, exposed for callers outside the input
    /// polling.
    /// </summary>
    public void ProcessSubmitButton()
    {
        if (EventController.currentEvent != string.Empty && EventController.waitingForSubmit)
        {
            EventController.ContinueEvent();
        }
    }

    
    /// <summary>
    /// Unlike movePlayer, diagonals keep full speed here, and analog touch values below 1 scale the
    /// step directly.
    /// </summary>
    private void movePlayerMobile(Vector2 movementVector)
    {
        SoundController.PlaySound(SoundController.SND_MAIA_FOOTSTEP, false, false);
        OrderController.UpdateOrder();
        anim.SetBool("IsWalking", true);
        anim.SetFloat("Input_X", movementVector.x);
        anim.SetFloat("Input_Y", movementVector.y);
        rbody.MovePosition(rbody.position + movementVector * Time.deltaTime * movementSpeed);
    }

    private void movePlayer(Vector2 movementVector)
    {
        SoundController.PlaySound(SoundController.SND_MAIA_FOOTSTEP, false, false);
        OrderController.UpdateOrder();
        anim.SetBool("IsWalking", true);
        anim.SetFloat("Input_X", movementVector.x);
        anim.SetFloat("Input_Y", movementVector.y);
        // For input (1, 1), y becomes 0.45, so the step is (1, 0.45) * deltaTime * 4.
        if (movementVector.x != 0 && movementVector.y != 0)
        {
            //when walking diagonaly, we want to move slower
            movementVector.y = movementVector.y * 0.45f;

        }
        rbody.MovePosition(rbody.position + movementVector * Time.deltaTime* movementSpeed);
        
    }

    

    void OnCollisionEnter2D(Collision2D other)
    {
        // Any collision with the object named as target ends the walk, drops the animator flag and
        // resumes the event.
        if (reachTargetForEvent != string.Empty && other.gameObject.name == reachTargetForEvent)
        {
            reachTargetForEvent = string.Empty;
            anim.SetBool("IsWalking", false);
            anim.SetBool("PlayerEnabled", false);
            EventController.ContinueEvent();
        }
        else
        {
            // Touches are recorded only while the player is enabled, so objects touched during
            // events are not remembered.
            if (playerEnabled && other.gameObject.tag == "NPC")
            {
                closestNPC = other.gameObject.name;
            }
            else if (playerEnabled && other.gameObject.tag == "DOOR")
            {
                closestDoor = other.gameObject.name;
            }
            else if (playerEnabled && other.gameObject.tag == "ITEM")
            {
                closestItem = other.gameObject.name;
            }
        }
    }

    void OnCollisionExit2D(Collision2D other)
    {
        // Clearing ignores playerEnabled and only empties a slot still holding this object's name,
        // so leaving an older object keeps a newer one.
        if (other.gameObject.tag == "NPC")
        {
            if(other.gameObject.name == closestNPC)
            {
                closestNPC = string.Empty;
            }
        }
        else if (other.gameObject.tag == "DOOR")
        {
            if (other.gameObject.name == closestDoor)
            {
                closestDoor = string.Empty;
            }
        }
        else if (other.gameObject.tag == "ITEM")
        {
            if (other.gameObject.name == closestItem)
            {
                closestItem = string.Empty;
            }
        }
    }

    public void PlayAnimation(int animationID)
    {
        // Nonzero AnimationID selects an animation; EndAnimation sets it back to 0 and resumes the
        // current event.
        GetComponent<Animator>().SetInteger("AnimationID", animationID);
    }

    public void EndAnimation()
    {
        anim.SetInteger("AnimationID", 0);
        Debug.Log("Hello animated ended!");
        EventController.ContinueEvent();
    }

    public void PlayBattleEffectOnOther(int battleEffect)
    {
        // Uses the object named in the last PlayAnimationOnOther call as the effect's position.
        EventController.PlayBattleEffect(GameObject.Find(otherForEvents).transform.position, battleEffect, string.Empty);
    }

    public void setOtherAnimationID(int otherAnimationID)
    {
        this.otherAnimationID = otherAnimationID;
    }

    public void setOtherSoundEffect(string otherSoundEffect)
    {
        this.otherSoundEffect = otherSoundEffect;
    }

    /// <summary>
    /// Uses the ID and sound stored by setOtherAnimationID and setOtherSoundEffect, so those
    /// setters must run first.
    /// </summary>
    public void PlayAnimationOnOther(string other)
    {
        otherForEvents = other;
        // A null or empty sound is skipped, and the animation plays either way.
        if (otherSoundEffect!= null && otherSoundEffect != string.Empty)
        {
            SoundController.PlaySound(otherSoundEffect, true, false);
        }
        GameObject.Find(other).GetComponent<NPCMovement>().PlayAnimation(otherAnimationID);
    }

    public void FaceDirection(int direction)
    {
        facingDirection = direction;
        // Turns the character without moving it by setting only the direction parameters.
        Vector2 movementVector = PositionController.GetMovementVector(direction);
        anim.SetFloat("Input_X", movementVector.x);
        anim.SetFloat("Input_Y", movementVector.y);
        
    }

    public void DisablePlayer()
    {
        playerEnabled = false;
        GetComponent<Animator>().SetBool("PlayerEnabled", false);
        GetComponent<Animator>().SetBool("IsWalking", false);
    }

    public void EnablePlayer()
    {
        playerEnabled = true;
        if (anim)
        {
            anim.SetBool("PlayerEnabled", true);
        }
    }

    public bool PlayerStartedMoving()
    {
        return startedMoving;
    }

    public void PlaySound(string soundEffect)
    {
        SoundController.PlaySound(soundEffect, true, false);
    }

    public void WalkToTargetForEvent(string targetName)
    {
        Debug.Log("Ok! Gonna go find " + targetName);
        // Sets the animator flag but not playerEnabled, so input stays blocked while Update walks
        // toward the target.
        anim.SetBool("PlayerEnabled", true);
        reachTargetForEvent = targetName;
    }

    private int getDirectionForTarget(float xDiff, float yDiff)
    {
        // If the absolute distances differ by less than 2, eight directions are possible, with a
        // tolerance of 0.1 for straight ones. Otherwise the larger axis decides. For xDiff -3 and
        // yDiff -0.5, the difference is 2.5, so the result is RIGHT. For xDiff -1 and yDiff -1.5,
        // the difference is 0.5 and both are negative, so the result is UPRIGHT.
        if(Mathf.Abs(Mathf.Abs(xDiff) - Mathf.Abs(yDiff)) < 2)
        {
            if(xDiff < 0.1 && xDiff > -0.1 && yDiff < 0)
            {
                return PositionController.UP;
            }
            else if (xDiff < 0.1 && xDiff > -0.1 && yDiff > 0)
            {
                return PositionController.DOWN;
            }
            else if (yDiff < 0.1 && yDiff > -0.1 && xDiff < 0)
            {
                return PositionController.RIGHT;
            }
            else if (yDiff < 0.1 && yDiff > -0.1 && xDiff > 0)
            {
                return PositionController.LEFT;
            }
            else if (xDiff < 0 && yDiff < 0)
            {
                return PositionController.UPRIGHT;
            }
            else if (xDiff < 0 && yDiff > 0)
            {
                return PositionController.DOWNRIGHT;
            }
            else if (xDiff > 0 && yDiff < 0)
            {
                return PositionController.UPLEFT;
            }
            else
            {
                // Covers xDiff and yDiff both positive, and also both exactly zero, since zero
                // passes none of the tests above.
                return PositionController.DOWNLEFT;
            }
        }
        else if(Mathf.Abs(xDiff) > Mathf.Abs(yDiff))
        {
            // An xDiff of exactly zero cannot reach here, because |x| is greater than |y|, which
            // is at least zero.
            if(xDiff < 0)
            {
                return PositionController.RIGHT;
            }
            else
            {
                return PositionController.LEFT;
            }
        }
        else
        {
            if (yDiff < 0)
            {
                return PositionController.UP;
            }
            else
            {
                return PositionController.DOWN;
            }
        }
    }
}
