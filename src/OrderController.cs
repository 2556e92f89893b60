using UnityEngine;
using System.Collections;
using System.Linq;

/// <summary>
/// Sets sprite draw order by height on screen: lower y is drawn in front, and children are drawn in
/// front of their parent.
/// </summary>
public class OrderController : MonoBehaviour {
	public static int startOrder;

	public static void UpdateOrder(){
		GameObject[] allGameObj = GameObject.FindGameObjectsWithTag ("NPC").
		    Concat (GameObject.FindGameObjectsWithTag ("PLAYER")).
		    Concat (GameObject.FindGameObjectsWithTag ("OBJECT")).ToArray();

		GameObject[] children = GameObject.FindGameObjectsWithTag ("CHILD");
		//sort by y axis (lowest y first)
		allGameObj = allGameObj.OrderBy(sortable => sortable.transform.position.y).ToArray();


		//start at the highest order and then decrement as you go. Also make sure the children are always behind their parent
		int orderIndex = startOrder + allGameObj.GetLength(0) + children.GetLength(0) + 1;

		foreach (GameObject obj in allGameObj) {
			// Delete this check if you want the children shown at all positions
			//   This checks for NPC only so it won't mess with players, who don't want an isStill property
			if ((obj.tag.Equals ("NPC") && !obj.GetComponent<NPCMovement> ().isStill) || !obj.tag.Equals ("NPC")) {
				foreach(Transform child in obj.transform){
					if (child.tag == "CHILD") {
						child.GetComponent<Renderer> ().sortingOrder = orderIndex;
						orderIndex--;
					}
				}
			}
			obj.GetComponent<Renderer> ().sortingOrder = orderIndex;
			orderIndex--;
		}

	}
}
