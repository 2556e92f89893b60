/*
 * Acts as a scene-change trigger. When an object tagged PLAYER enters, it checks two optional game
 * flags, where 0 means no condition, and an optional named door that must be opened. It then waits
 * on the camera's ChangeScene coroutine with the target scene and target name.
 */
using UnityEngine;
using System.Collections;

public class Warp : MonoBehaviour {

	public string warpTarget;
	public string warpScene;

	public string matchingDoor;
	public int conditionToWarp;
	public int conditionToNotWarp;

	IEnumerator OnTriggerEnter2D(Collider2D other){

		if(other.gameObject.tag == "PLAYER"){

			if(conditionToWarp == 0 || DataController.getGameFlag(conditionToWarp)){
				if(conditionToNotWarp == 0 || !DataController.getGameFlag(conditionToNotWarp)){

					if(matchingDoor == null || matchingDoor == string.Empty || GameObject.Find(matchingDoor).GetComponent<DoorMovement>().doorOpened){
						yield return StartCoroutine(GameObject.Find("Camera").GetComponent<CameraFollow>().ChangeScene(warpScene, warpTarget));
					}

				}
			}

		}
	}

}
