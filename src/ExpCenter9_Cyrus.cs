/*
 * Hides objects at scene start by moving them to (-1000, -1000): before the Gadremus-encounter
 * flag is set, this object and CapsuleDead are hidden, and afterwards CapsuleNormal is.
 */
using UnityEngine;

public class ExpCenter9_Cyrus : MonoBehaviour {

	// Use this for initialization
	void Start () 
	{
		Debug.Log(DataController.getGameFlag(DataController.FLAG_PROLOGUE_GADREMUS_ENCOUNTERED));

		if(!DataController.getGameFlag(DataController.FLAG_PROLOGUE_GADREMUS_ENCOUNTERED))
		{
			this.transform.position = new Vector2(-1000,-1000);
			GameObject.Find("CapsuleDead").transform.position = new Vector2(-1000,-1000);
		}
		else
		{
			GameObject.Find("CapsuleNormal").transform.position = new Vector2(-1000,-1000);
		}

	}
	

}
