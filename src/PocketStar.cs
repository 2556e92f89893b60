using UnityEngine;

/// <summary>
/// Ship that plays a boarding animation, then, after LeaveSpaceLab is called, flies diagonally for
/// a fixed distance and destroys itself. It is removed at start if the captain has already been
/// met.
/// </summary>
public class PocketStar : MonoBehaviour {
	
	private float amountMoved;
	private Animator anim;
	private bool leavingSpaceLab;
	private float moveAmount = 3.69f;
	private float moveSpeed = 0.2f;

	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator>();
		
		if(DataController.getGameFlag(DataController.FLAG_PROLOGUE_CAPTAIN_ENCOUNTERED))
		{
			Destroy(this.gameObject);
		}
	
	}
	
	public void LeaveSpaceLab()
	{
		GetComponent<PolygonCollider2D>().enabled = false;
		anim.SetBool("Animation2",true);
		leavingSpaceLab = true;
	}

	public void SoldierGetIn()
	{
		anim.SetBool("Animation1",true);
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(leavingSpaceLab)
		{
			// Trace: 19 frames each move it by (0.4, 0.2, 0) while amountMoved runs from 0 to 3.6.
			// At 3.8 the value is no longer below 3.69, so the next frame destroys it. The move is
			// a fixed amount per frame, not per second.
			if(amountMoved < moveAmount)
			{
				transform.position = transform.position + new Vector3(moveSpeed*2,moveSpeed,0);
				amountMoved += moveSpeed;
			}
			else
			{
				Destroy(this.gameObject);
			}
		}

	}
}
