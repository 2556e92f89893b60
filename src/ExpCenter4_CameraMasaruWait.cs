/*
 * When its event is continued, this camera starts the lab song and, in one flag state, parks the
 * follower NPC.
 */
using UnityEngine;

public class ExpCenter4_CameraMasaruWait : CameraFollow {

	//This function is the main event function
	public override void ContinueEvent() {
		SoundController.PlaySong("song_spacelab", true);
		// Only while the join flag is set and the leave flag is not is the follower disabled,
		// placed at a fixed local position and turned down.
		if (DataController.getGameFlag(DataController.FLAG_PROLOGUE_MASARU_JOINED) && !DataController.getGameFlag(DataController.FLAG_PROLOGUE_MASARU_LEFT)) {
			GameObject.Find("Player_Follow").GetComponent<NPCMovement>().DisableNPC();
			GameObject.Find("Player_Follow").transform.localPosition = new Vector3(24.13f, 0.79999f, 0f);
			GameObject.Find("Player_Follow").GetComponent<NPCMovement>().FaceDirection(PositionController.DOWN);
		}
	}

}
