/*
 * Runs prologue scripted events the way the game starts them: on a scene's load, from a floor
 * trigger, from a camera script on load and from talking to a character. Each test sets the flags
 * the event checks and loads a bare scene or the first map. It advances the lines with
 * SubmitUntilEventEnds, then checks the flags, party and scene the event leaves. VisitorTests
 * drives the visitor's item choice through GameMenu.UseItem.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The prologue's scripted events, run as the game joins them.</summary>
public class StoryTests : GameTest
{
	[Fact]
	public void TheIntroPlaysThroughOnTheFirstMapsLoadAndSetsItsFlag()
	{
		// No intro flag is set, so loading the first map starts the intro, whose event is named
		// Camera.
		Host.LoadScene("ExpCenter_1");
		Scenes.Settle();
		Assert.Equal("Camera", EventController.currentEvent);
		// The camera is zoomed in to size 2.5 during the intro and back at 5 after it.
		Assert.Equal(2.5f, Find("Camera").GetComponent<Camera>().orthographicSize, 2);
		SubmitUntilEventEnds();
		Assert.Contains("text MessageText: " + Messages_Prologue_Intro.MAIA_GET_OUT.GetText(0), trace);
		Assert.True(DataController.getGameFlag(DataController.FLAG_PROLOGUE_INTRO_DONE));
		Assert.Equal(5f, Find("Camera").GetComponent<Camera>().orthographicSize, 2);
		// Control returns: 15 frames of right take her to x 1.
		Host.Press("Horizontal", 1);
		Scenes.Run(15);
		Assert.Equal(1f, Find("Player_Main").transform.position.x, 2);

		// It does not play twice.
		Host.LoadScene("ExpCenter_1");
		Scenes.Settle();
		// The flag set by the intro keeps the second load from starting it.
		Assert.Equal(string.Empty, EventController.currentEvent);
	}

	[Fact]
	public void AFloorTriggerStartsItsEventWhichPlaysToItsFlag()
	{
		Host.RegisterScene("ExpCenter_3", () =>
		{
			Scenes.Map(typeof(CameraFollow));
			Scenes.Player(0, 0);
			// The trigger sits at x 2, so walking right from 0 enters it.
			GameObject floor = new GameObject("DiscoverSpaceFloorEvent", typeof(BoxCollider2D), typeof(ExpCenter3_DiscoverSpace));
			floor.GetComponent<BoxCollider2D>().isTrigger = true;
			floor.transform.position = new Vector3(2, 0, 0);
		});
		Host.LoadScene("ExpCenter_3");
		Host.Press("Horizontal", 1);
		// Right is held until the event starts, then released so she stops at the trigger.
		Assert.True(Host.StepUntil(() => EventController.currentEvent != string.Empty, 60));
		Host.Release("Horizontal");
		Scenes.Settle();
		Assert.Equal(Messages_Prologue_SpaceDiscovery.MAIA_WHAT.GetText(0), Find("MessageText").GetComponent<Text>().text);
		SubmitUntilEventEnds();
		Assert.True(DataController.getGameFlag(DataController.FLAG_PROLOGUE_SPACE_DISCOVERED));

		// Walking off and back over the trigger once its flag is set starts nothing.
		Host.Press("Horizontal", -1);
		Scenes.Run(30);
		Host.Press("Horizontal", 1);
		Scenes.Run(30);
		Host.Release("Horizontal");
		Scenes.Run(2);
		Assert.Equal(string.Empty, EventController.currentEvent);
	}

	[Fact]
	public void ACameraPutsThePlayerAtTheTargetAndStartsTheMapsCutscene()
	{
		Host.RegisterScene("ExpCenter_6_2", () =>
		{
			Scenes.Map(typeof(ExpCenter6_Camera));
			Scenes.Player(0, 0);
			new GameObject("consoleTarget").transform.position = new Vector3(4, 2, 0);
			new GameObject("LightActivate", typeof(Light)).GetComponent<Light>().enabled = false;
		});
		// The flashback flag and last target are set before loading, for the camera script to read
		// on load.
		DataController.setGameFlag(DataController.FLAG_PROLOGUE_FLASHBACK_SEEN, true);
		DataController.setLastTarget("consoleTarget");
		Host.LoadScene("ExpCenter_6_2");
		Scenes.Settle();
		// She is placed at consoleTarget's (4, 2, 0) instead of (0, 0).
		Assert.Equal(new Vector3(4, 2, 0), Find("Player_Main").transform.position);
		Assert.True(Find("LightActivate").GetComponent<Light>().enabled);
		Assert.Equal(Messages_Prologue_UseConsole.MAIA_EXPERIMENT.GetText(0), Find("MessageText").GetComponent<Text>().text);
		SubmitUntilEventEnds();
		// The light turned on for the cutscene is off again when it ends.
		Assert.False(Find("LightActivate").GetComponent<Light>().enabled);
		Assert.True(DataController.getGameFlag(DataController.FLAG_PROLOGUE_CONSOLE_USED));
	}

	[Fact]
	public void MasaruJoinsThePartyAfterTheGateClosed()
	{
		Host.RegisterScene("TrainingCenter_1", () =>
		{
			Scenes.Map(typeof(CameraFollow));
			Scenes.Player(0, 0);
			Scenes.Body("Masaru", "NPC", 0.9f, 0, typeof(TrainingCenter1_Masaru)).GetComponent<NPCMovement>().showFlag = 0;
		});
		DataController.setGameFlag(DataController.FLAG_PROLOGUE_GATE_CLOSED, true);
		Host.LoadScene("TrainingCenter_1");
		Scenes.Run(2);
		Tap("Submit");
		Assert.Equal(Messages_Prologue_MasaruJoin.MASARU_WAITING.GetText(0), Find("MessageText").GetComponent<Text>().text);
		SubmitUntilEventEnds();
		// Five more frames run after the event before the joined flag and party are read.
		Scenes.Run(5);
		Assert.True(DataController.getGameFlag(DataController.FLAG_PROLOGUE_MASARU_JOINED));
		Assert.Equal(2, DataController.getPartySize());
		// The second party slot holds character 1.
		Assert.Equal(1, DataController.getPlayerParty()[1]);
		Assert.Equal("TrainingCenter_1", DataController.getPlayerScene());
	}
}

public class VisitorTests : GameTest
{
	[Fact]
	public void OfferingTheVisitorAnythingButTheLunchEndsTheTalkAndTheLunchGetsAnAnswer()
	{
		Host.RegisterScene("ExpCenter_8", () =>
		{
			Scenes.Map(typeof(CameraFollow));
			Scenes.Ui("SubmitButton", "SubmitButtonText", "MobileJoystick", "MobileJoystickArrows");
			Scenes.Player(0, 0);
			// Kept still at x 0.9, the visitor stays within reach for both rounds of Submit.
			Scenes.Body("Visitor", "NPC", 0.9f, 0, typeof(ExpCenter8_Visitor)).GetComponent<NPCMovement>().isStill = true;
		});
		DataController.setGameFlag(DataController.FLAG_PROLOGUE_VISITOR_FOUND, true);
		Host.LoadScene("ExpCenter_8");
		Scenes.Run(2);
		DataController.AddItem(DataController.ITEM_ACCESS_CARD);
		// The first Submit starts the talk, the second opens the item menu.
		Tap("Submit");
		Tap("Submit");
		Assert.True(EventController.itemMenuDisplayed);
		// Clicked, as a Submit key would also reach the heroine, who touches the visitor.
		Find("Camera").GetComponent<GameMenu>().UseItem(DataController.ITEM_ACCESS_CARD);
		// After two frames the wrong item has ended the talk, and the card stays in the inventory.
		Scenes.Run(2);
		Assert.Equal(string.Empty, EventController.currentEvent);
		Assert.True(DataController.HasItem(DataController.ITEM_ACCESS_CARD));

		DataController.AddItem(DataController.ITEM_VISITOR_LUNCH);
		Tap("Submit");
		Tap("Submit");
		Find("Camera").GetComponent<GameMenu>().UseItem(DataController.ITEM_VISITOR_LUNCH);
		Scenes.Settle();
		Assert.Equal(Messages_Prologue_CapsuleVisitor.VISITOR_LIFE_SAVER.GetText(0), Find("MessageText").GetComponent<Text>().text);
		// The on-screen Submit button is back to take the answer.
		Assert.Equal(new Vector3(100f, 100f, 1f), Find("SubmitButton").transform.localScale);
	}
}
