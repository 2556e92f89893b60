/*
 * Tests that drive the title menu with simulated input and check the resulting scene, button
 * sprites, save-slot labels and entries in the recorded trace. Each test loads "menu_main" and
 * calls Scenes.Settle before its first tap.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class TitleTests : GameTest
{
	[Fact]
	public void NewGameFadesIntoTheFirstMapAndTheIntroShowsItsFirstLine()
	{
		Host.LoadScene("menu_main");
		Scenes.Settle();
		GameObject sound = Find("SoundController");
		Tap("Submit");
		Assert.Equal("ExpCenter_1", Host.SceneName);
		Assert.Equal("intro", DataController.animationToPlay);
		Assert.Contains("text ScreenText: " + Messages_Prologue_Intro.GADREMUS_GET_UP_MAIA.GetText(0), trace);
		// The SoundController of the title is the one that plays in the map.
		Assert.Single(System.Array.FindAll(GameObject.FindGameObjectsWithTag("Untagged"), o => o.name == "SoundController"));
		Assert.Same(sound, Find("SoundController"));
	}

	[Fact]
	public void FocusMovesDownAndUpBetweenTheButtons()
	{
		Host.LoadScene("menu_main");
		Scenes.Settle();
		Tap("Vertical", -1);
		Tap("Vertical", -1);
		// Two downward steps put the click sprite on Btn_QuitGame, and one step up moves it back
		// to Btn_LoadGame.
		Assert.Equal("gui/button_click", Find("Btn_QuitGame").GetComponent<Image>().sprite.name);
		Tap("Vertical", 1);
		Assert.Equal("gui/button_normal", Find("Btn_QuitGame").GetComponent<Image>().sprite.name);
		Assert.Equal("gui/button_click", Find("Btn_LoadGame").GetComponent<Image>().sprite.name);
	}

	[Fact]
	public void LoadGameShowsASavedSlotAndLoadsItsMap()
	{
		// Slot 2 is saved while in ExpCenter_1 with the intro flag set, and newData runs before
		// the menu opens.
		DataController.setGameFlag(DataController.FLAG_PROLOGUE_INTRO_DONE, true);
		Host.LoadScene("ExpCenter_1");
		DataController.selectedGameID = 2;
		DataController.saveData();
		DataController.newData();

		Host.LoadScene("menu_main");
		Scenes.Settle();
		Tap("Vertical", -1);
		Tap("Submit");
		Assert.Equal("No Data", Find("Btn_LoadGame1_Txt").GetComponent<Text>().text);
		Assert.StartsWith("Chapter 1\n", Find("Btn_LoadGame2_Txt").GetComponent<Text>().text);
		Assert.Contains("image Save2Player1Portrait: portrait/maia_battle", trace);

		// Submit on the empty slot only plays the cancel sound.
		Tap("Submit");
		Assert.Equal("menu_main", Host.SceneName);
		// The cancel sound must be the newest trace entry, so nothing else was recorded after it.
		Assert.Equal("audio: sound/" + SoundController.SND_MENU_CANCEL, trace[trace.Count - 1]);

		// One step right moves the selection from slot 1 to slot 2.
		Tap("Horizontal", 1);
		Tap("Submit");
		Assert.Equal("ExpCenter_1", Host.SceneName);
		Assert.True(DataController.getGameFlag(DataController.FLAG_PROLOGUE_INTRO_DONE));
		// After the load, no event is running.
		Assert.Equal(string.Empty, EventController.currentEvent);
	}

	[Fact]
	public void QuitEndsTheLoop()
	{
		Host.LoadScene("menu_main");
		Scenes.Settle();
		Tap("Vertical", -1);
		Tap("Vertical", -1);
		// The third button down from the top is quit.
		Tap("Submit");
		Assert.True(Host.QuitRequested);
	}
}
