/*
 * Drives the game menu and the on-screen Submit button by calling their handlers directly on the
 * ExpCenter_1 scene, then checks the saved preferences, slot labels and event state those calls
 * leave behind.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>Clicks on the scenes' buttons, made as Unity's OnClick would: a call of the handler.</summary>
public class ButtonTests : GameTest
{
	[Fact]
	public void AClickChainThroughGameMenuSavesAGame()
	{
		// With the intro flag already set, the first map starts no intro event, so the menu calls
		// below act at once.
		DataController.setGameFlag(DataController.FLAG_PROLOGUE_INTRO_DONE, true);
		Host.LoadScene("ExpCenter_1");
		Scenes.Settle();
		GameMenu buttons = Find("Camera").GetComponent<GameMenu>();
		Assert.False(DataController.dataExists());
		buttons.ShowMenu();
		buttons.ShowSaveGames();
		buttons.SelectSaveGame(1);
		buttons.ConfirmSave();
		Assert.Equal(1, PlayerPrefs.GetInt("1-GameChapter"));
		Assert.True(DataController.dataExists());
		Assert.StartsWith("Chapter 1\n", Find("Btn_SaveGame1_Txt").GetComponent<Text>().text);
	}

	[Fact]
	public void TheOnScreenSubmitButtonAdvancesAWaitingLine()
	{
		Host.LoadScene("ExpCenter_1");
		Scenes.Settle();
		// Without that flag, sixty frames let the intro reach a line that waits for Submit.
		Scenes.Run(60);
		Assert.True(EventController.waitingForSubmit);
		Find("SubmitButtonNonMobile").GetComponent<SubmitButtonNonMobile>().ProcessSubmitButton();
		Assert.False(EventController.waitingForSubmit);
		Assert.True(Find("ScreenText").GetComponent<ScreenText>().isFading);
	}
}
