/*
 * Plays the heroine's own controls on a bare map registered as Map_A: held or tapped axes walk
 * her, Submit talks to or uses what she touches, and doors, item pickups and warps react. SmallMap
 * must run first in each test, since it loads the scene and stores the heroine in the static
 * player field that later steps read. Frame counts tie to distances: 15 frames of a held arrow
 * move her one unit along one axis.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The heroine's own controls on a small map: walk, talk, doors, items and warps.</summary>
public class MapTests : GameTest
{
	/// <summary>
	/// Static, so it holds the heroine of the latest SmallMap load; each test reloads before using
	/// it.
	/// </summary>
	private static GameObject player;

	private static void SmallMap()
	{
		Host.RegisterScene("Map_A", () =>
		{
			Scenes.Map(typeof(CameraFollow));
			player = Scenes.Player(0, 0);
		});
		Host.LoadScene("Map_A");
		Scenes.Run(2);
	}

	/// <summary>
	/// One frame after the release lets the end of the input be seen before the next check.
	/// </summary>
	private static void Hold(string axis, float value, int frames)
	{
		Host.Press(axis, value);
		Scenes.Run(frames);
		Host.Release(axis);
		Scenes.Run(1);
	}

	[Fact]
	public void HeldArrowsWalkTheHeroineAndTheCameraFollows()
	{
		SmallMap();
		GameObject npc = Scenes.Body("Visitor", "NPC", 0, -3, typeof(ExpCenter_Optional1));
		GameObject still = Scenes.Body("Prisoner", "NPC", -3, 0.5f, typeof(ExpCenter_Optional1));
		still.GetComponent<NPCMovement>().isStill = true;
		// Pressed rather than held through Hold, so the vertical press below adds to it and she
		// walks diagonally.
		Host.Press("Horizontal", 1);
		Scenes.Run(30);
		// At the start the still body at y 0.5 stands above her at y 0, so she is drawn in front
		// of it.
		Assert.True(player.GetComponent<Renderer>().sortingOrder > still.GetComponent<Renderer>().sortingOrder);
		Assert.Equal(2f, player.transform.position.x, 2);
		Assert.Equal(1f, player.GetComponent<Animator>().GetFloat("Input_X"));
		Assert.True(player.GetComponent<Animator>().GetBool("IsWalking"));
		Host.Press("Vertical", 1);
		Scenes.Run(30);
		Host.Release("Horizontal");
		Host.Release("Vertical");
		Scenes.Run(60);
		// Diagonally she moves as far on x and 0.45 of that on y.
		Assert.Equal(4f, player.transform.position.x, 2);
		Assert.Equal(0.9f, player.transform.position.y, 2);
		Assert.False(player.GetComponent<Animator>().GetBool("IsWalking"));
		// Footstep sounds are counted loosely, allowing one to three over the whole walk.
		Assert.InRange(trace.FindAll(l => l == "audio: sound/" + SoundController.SND_MAIA_FOOTSTEP).Count, 1, 3);
		// The one lower on screen is drawn in front, one who stands still too.
		Assert.True(npc.GetComponent<Renderer>().sortingOrder > player.GetComponent<Renderer>().sortingOrder);
		// Her walk up to y 0.9 puts her above the still body at 0.5, which reverses the order seen
		// at the start.
		Assert.True(still.GetComponent<Renderer>().sortingOrder > player.GetComponent<Renderer>().sortingOrder);
		Assert.Equal(4f, Find("Camera").transform.position.x, 1);
		Assert.Equal(-10f, Find("Camera").transform.position.z);
	}

	[Fact]
	public void TouchingACharacterAndPressingSubmitRunsTheWholeTalk()
	{
		SmallMap();
		Scenes.Body("Scientist", "NPC", 0.9f, 0, typeof(ExpCenter_Optional1));
		Scenes.Run(2);
		Tap("Submit");
		Assert.Equal("Scientist", EventController.currentEvent);
		Assert.Equal(Messages_Prologue_TrainingCenterNPCs.MAIA_SUBJECT_PART1.GetText(0), Find("MessageText").GetComponent<Text>().text);
		Assert.Equal("Maia", Find("MessageSpeakerText").GetComponent<Text>().text);
		Assert.Contains("image MessagePortraitLeft: portrait/" + Messages_Prologue_TrainingCenterNPCs.MAIA_SUBJECT_PART1.GetPortrait(), trace);
		// Holding left during the talk leaves her at x 0, so walking input has no effect while the
		// talk runs.
		Hold("Horizontal", -1, 10);
		Assert.Equal(0f, player.transform.position.x);

		Tap("Submit");
		Assert.Equal(Messages_Prologue_TrainingCenterNPCs.MAIA_SUBJECT_PART2.GetText(0), Find("MessageText").GetComponent<Text>().text);
		Tap("Submit");
		Assert.Equal(string.Empty, EventController.currentEvent);
		Hold("Horizontal", -1, 15);
		// Once the talk has ended, 15 frames of left move her one unit, from 0 to -1.
		Assert.Equal(-1f, player.transform.position.x, 2);

		// Walked away from the scientist by an event, she no longer talks to them.
		Hold("Horizontal", 1, 15);
		PlayerMovement heroine = player.GetComponent<PlayerMovement>();
		heroine.DisablePlayer();
		// Spot lies at x -3, so after the event walk she is well away from the scientist at x 0.9.
		new GameObject("Spot", typeof(BoxCollider2D)).transform.position = new Vector3(-3, 0, 0);
		heroine.WalkToTargetForEvent("Spot");
		Scenes.Run(60);
		heroine.EnablePlayer();
		// Submit now starts nothing, since no character is within her reach.
		Tap("Submit");
		Assert.Equal(string.Empty, EventController.currentEvent);
	}

	[Fact]
	public void AWanderingCharacterBumpedAndLeftWalksOneStepAtATime()
	{
		SmallMap();
		// At x 0.9 the wanderer is next to her when the scene starts.
		GameObject npc = Scenes.Body("Wanderer", "NPC", 0.9f, 0, typeof(NPCMovement));
		npc.GetComponent<NPCMovement>().moveType = 1;
		Scenes.Run(2);
		// She leaves before its first step has ended.
		Hold("Horizontal", -1, 40);
		// Each step walks half a second, and the next one comes at least 0.6 s later.
		int walked = 0, stood = 36;
		// walked counts the frames of the step under way and stood the still frames since the last
		// step; stood starts at 36 so a step already running when the loop begins passes the
		// check.
		for (int i = 0; i < 300; i++)
		{
			Vector3 before = npc.transform.position;
			Scenes.Run(1);
			if (npc.transform.position != before)
			{
				// A move is allowed when it continues a step or comes after a pause of at least 35
				// frames, and a step may last at most 31 frames.
				Assert.True(walked > 0 || stood >= 35, "a step began " + stood + " frames after the last");
				walked++;
				stood = 0;
				Assert.InRange(walked, 1, 31);
			}
			else
			{
				walked = 0;
				stood++;
			}
		}
	}

	[Fact]
	public void AnAnimationSetForAnotherCharacterIsPlayedOnThem()
	{
		SmallMap();
		GameObject soldier = Scenes.Body("Enemy_Soldier2", "NPC", 3, 0, typeof(NPCMovement));
		PlayerMovement heroine = player.GetComponent<PlayerMovement>();
		// The id is stored first; PlayAnimationOnOther then gives the named body's Animator the
		// value 3.
		heroine.setOtherAnimationID(3);
		heroine.PlayAnimationOnOther("Enemy_Soldier2");
		Assert.Equal(3, soldier.GetComponent<Animator>().GetInteger("AnimationID"));
	}

	[Fact]
	public void ALoopingSongThatWasStoppedPlaysWhenAskedForAgain()
	{
		SmallMap();
		SoundController.PlaySong("song_spacelab_idle", true);
		// Clearing after the first play means only the three calls below are counted.
		trace.Clear();
		SoundController.PlaySong("song_spacelab_idle", true);
		SoundController.StopSong();
		SoundController.PlaySong("song_spacelab_idle", true);
		// A repeat request while the song plays and a request after StopSong together write
		// exactly one audio line.
		Assert.Single(trace.FindAll(l => l == "audio: sound/song_spacelab_idle"));
	}

	[Fact]
	public void ALockedDoorShowsItsLineThenOpensWithTheCardFromTheItemMenu()
	{
		SmallMap();
		DataController.AddItem(DataController.ITEM_ACCESS_CARD);
		DoorMovement door = Scenes.Body("Door1", "DOOR", 0.9f, 0, typeof(DoorMovement)).GetComponent<DoorMovement>();
		door.flagDoorFound = DataController.FLAG_PROLOGUE_LOCKED_DOOR_FOUND;
		door.flagDoorUnlocked = DataController.FLAG_PROLOGUE_DOOR_UNLOCKED;
		door.itemToUnlock = DataController.ITEM_ACCESS_CARD;
		door.doorType = 1;
		door.openSound = SoundController.SND_SMALL_DOOR;
		Scenes.Run(2);

		// The first Submit shows the locked-door line, the second opens the item menu, where one
		// move up and Submit use the card.
		Tap("Submit");
		Assert.Equal(Messages_General.LOCKED_DOOR_MESSAGES[0].GetText(0), Find("MessageText").GetComponent<Text>().text);
		Tap("Submit");
		Assert.True(EventController.itemMenuDisplayed);
		Tap("Vertical", 1);
		Tap("Submit");
		Scenes.Run(60);
		Assert.True(door.doorOpened);
		// Opened, the door has slid 0.843 units left of its place at x 0.9; closing below brings
		// it back to 0.9.
		Assert.Equal(0.9f - 0.843f, door.transform.position.x, 3);
		Assert.True(DataController.getGameFlag(DataController.FLAG_PROLOGUE_DOOR_UNLOCKED));
		// Using the card spends it, while the unlock flag records the door's new state.
		Assert.False(DataController.HasItem(DataController.ITEM_ACCESS_CARD));
		Assert.Equal(string.Empty, EventController.currentEvent);
		// Control is back: 15 frames of left take her from 0 to -1.
		Hold("Horizontal", -1, 15);
		Assert.Equal(-1f, player.transform.position.x, 2);

		// A door that opened can be shut again.
		door.CloseDoor(true);
		Scenes.Run(60);
		Assert.False(door.doorOpened);
		Assert.Equal(0.9f, door.transform.position.x, 3);
	}

	[Fact]
	public void PickingUpAnItemAddsItAndTheObjectGoes()
	{
		SmallMap();
		// This is the flag that flagGetItem names below, and it is set before the item appears.
		DataController.setGameFlag(DataController.FLAG_PROLOGUE_VISITOR_FOUND, true);
		ItemMovement lunch = Scenes.Body("Lunch", "ITEM", 0.9f, 0, typeof(ItemMovement)).GetComponent<ItemMovement>();
		lunch.itemID = DataController.ITEM_VISITOR_LUNCH;
		lunch.flagGetItem = DataController.FLAG_PROLOGUE_VISITOR_FOUND;
		lunch.flagGotItem = DataController.FLAG_PROLOGUE_LUNCH_FOUND;
		// textGetItem 1 matches the line checked below, ITEM_MESSAGES[1].
		lunch.textGetItem = 1;
		lunch.matchingObject = "Lunch";
		lunch.getSound = SoundController.SND_GET_MEAT_PLATE;
		Scenes.Run(2);

		Tap("Submit");
		Assert.Equal(Messages_General.ITEM_MESSAGES[1].GetText(0), Find("MessageText").GetComponent<Text>().text);
		Tap("Submit");
		Assert.True(DataController.HasItem(DataController.ITEM_VISITOR_LUNCH));
		Assert.Contains("audio: sound/" + SoundController.SND_GET_MEAT_PLATE, trace);
		Assert.Null(Find("Lunch"));
		Assert.Equal(1f, Find("Item_2").GetComponent<Image>().color.a);
	}

	[Fact]
	public void AWarpTakesTheHeroineToItsTargetInTheNextMap()
	{
		// Map_B is registered before SmallMap so the warp can load it, with Arrival at (5, 3) as
		// the spot where she should appear.
		Host.RegisterScene("Map_B", () =>
		{
			Scenes.Map(typeof(CameraFollow));
			Scenes.Player(0, 0);
			new GameObject("Arrival").transform.position = new Vector3(5, 3, 0);
		});
		SmallMap();
		// The trigger is two units right of her; walking reaches it in about 30 frames, well
		// within the 60 allowed below.
		GameObject warp = new GameObject("Warp", typeof(BoxCollider2D), typeof(Warp));
		warp.GetComponent<BoxCollider2D>().isTrigger = true;
		warp.transform.position = new Vector3(2, 0, 0);
		warp.GetComponent<Warp>().warpScene = "Map_B";
		warp.GetComponent<Warp>().warpTarget = "Arrival";

		Host.Press("Horizontal", 1);
		Assert.True(Host.StepUntil(() => Host.SceneName == "Map_B", 60));
		Host.Release("Horizontal");
		Scenes.Run(2);
		// The warp records the new scene and target in the game data as well as moving her.
		Assert.Equal("Map_B", DataController.getPlayerScene());
		Assert.Equal("Arrival", DataController.getLastTarget());
		Assert.Equal(new Vector3(5, 3, 0), Find("Player_Main").transform.position);
	}
}
