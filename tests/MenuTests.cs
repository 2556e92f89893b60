/*
 * Opens the in-game menu on ExpCenter_1 with the Cancel key and steers it only with Tap. It checks
 * what saving, spending skill points and changing language write to the game data and the menu's
 * labels. OpenMenuOnTheFirstMap sets the intro flag before loading, since without it the first map
 * starts its intro event instead of handing control to the keys.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>The in-game menu on a map, from the keys: save, skills and language.</summary>
public class MenuTests : GameTest
{
	private static void OpenMenuOnTheFirstMap()
	{
		DataController.setGameFlag(DataController.FLAG_PROLOGUE_INTRO_DONE, true);
		Host.LoadScene("ExpCenter_1");
		Scenes.Settle();
		Tap("Cancel");
		Assert.True(EventController.menuDisplayed);
	}

	[Fact]
	public void ASaveWrittenInSlotTwoIsReadBackByLoadData()
	{
		// Party, flag and points are set before the save so that loadData can be checked against
		// each of them after newData has cleared them.
		DataController.AddPartyMember(1);
		DataController.setGameFlag(DataController.FLAG_PROLOGUE_SOLDIER_ENCOUNTERED, true);
		DataController.getCharacterList()[0].SetSkillPoints(4);
		DataController.getCharacterList()[0].GetCharacterAttacks()[0].SetSkillPoints(2);
		DataController.getCharacterList()[1].GetCharacterAttacks()[0].SetSkillPoints(1);
		OpenMenuOnTheFirstMap();
		// The card is added after the menu opened, and the load below still finds it.
		DataController.AddItem(DataController.ITEM_ACCESS_CARD);

		// The first Submit opens the save list with the cursor on slot 1.
		Tap("Submit");
		// Slot 1, then No: nothing is written.
		Tap("Submit");
		Tap("Horizontal", 1);
		Tap("Submit");
		Assert.Equal("No Data", Find("Btn_SaveGame1_Txt").GetComponent<Text>().text);
		// Down moves to slot 2; Submit selects it and a second Submit confirms with the default
		// choice.
		Tap("Vertical", -1);
		Tap("Submit");
		Tap("Submit");
		Assert.StartsWith("Chapter 1\n", Find("Btn_SaveGame2_Txt").GetComponent<Text>().text);
		Tap("Cancel");
		Tap("Cancel");
		Assert.False(EventController.menuDisplayed);

		// A new game starts with none of the points just used.
		DataController.newData();
		Assert.Equal(0, DataController.getCharacterList()[0].GetSkillPoints());
		Assert.Equal(0, DataController.getCharacterList()[1].GetCharacterAttacks()[0].GetSkillPoints());
		DataController.loadData(2);
		Assert.Equal(2, DataController.getPartySize());
		Assert.Equal(1, DataController.getPlayerParty()[1]);
		Assert.True(DataController.getGameFlag(DataController.FLAG_PROLOGUE_SOLDIER_ENCOUNTERED));
		Assert.True(DataController.HasItem(DataController.ITEM_ACCESS_CARD));
		Assert.Equal(4, DataController.getCharacterList()[0].GetSkillPoints());
		Assert.Equal(2, DataController.getCharacterList()[0].GetCharacterAttacks()[0].GetSkillPoints());
		Assert.Equal(1, DataController.getCharacterList()[1].GetCharacterAttacks()[0].GetSkillPoints());
		Assert.Equal("ExpCenter_1", DataController.getPlayerScene());
		// Slot 1 was only offered and refused, so its chapter key reads GetInt's default of 0.
		Assert.Equal(0, PlayerPrefs.GetInt("1-GameChapter"));
	}

	[Fact]
	public void SkillPointsAreSpentWhileFreeAndTakenBackDownToZero()
	{
		DataController.getCharacterList()[0].SetSkillPoints(2);
		OpenMenuOnTheFirstMap();
		// The top label starts with the free points, here 2.
		Assert.StartsWith("2 ", Find("TopSkillPoint_Txt").GetComponent<Text>().text);
		Tap("Vertical", -1);
		Tap("Submit");
		Assert.Equal("Kick", Find("Name_Skill1").GetComponent<Text>().text);
		CharacterAttack kick = DataController.getCharacterList()[0].GetCharacterAttacks()[0];
		// With two free points, two Submits spend them and the third finds none left, so Kick ends
		// at 2.
		Tap("Submit");
		Tap("Submit");
		Tap("Submit");
		Assert.Equal(2, kick.GetSkillPoints());
		Assert.Equal("0", Find("CharacterSkillPoints_Txt").GetComponent<Text>().text);
		Assert.Equal("2/4", Find("Skill1Points1").GetComponent<Text>().text);
		// Base damage 25, plus 6 for the two points.
		Assert.Equal(25 + 6, kick.GetAttackDamage());

		// Left switches to taking points back; two Submits return the points and the third stops
		// at zero.
		Tap("Horizontal", -1);
		Tap("Submit");
		Tap("Submit");
		Tap("Submit");
		Assert.Equal(0, kick.GetSkillPoints());
		Assert.Equal("2", Find("CharacterSkillPoints_Txt").GetComponent<Text>().text);
		Assert.Equal(25, kick.GetAttackDamage());
	}

	[Fact]
	public void TheLanguageListOffersJapaneseOnlyWithASecondLanguageAndTheChoiceIsKept()
	{
		OpenMenuOnTheFirstMap();
		Tap("Horizontal", 1);
		Tap("Submit");
		// With one language the Japanese button is parked far off screen at (10000, 10000).
		Assert.Equal(new Vector3(10000, 10000, 0), Find("Btn_LangJapanese").transform.localPosition);
		Tap("Cancel");
		Tap("Cancel");

		// With two languages the same path, plus one move down, picks language 1.
		DataController.numLangs = 2;
		Tap("Cancel");
		Tap("Horizontal", 1);
		Tap("Submit");
		Tap("Vertical", -1);
		Tap("Submit");
		Assert.Equal(1, DataController.langID);
		Assert.False(EventController.menuDisplayed);
		Tap("Cancel");
		// Reopening the menu shows its title in language 1.
		Assert.Equal(Messages_General.MENU.GetText(1), Find("MenuMenuTitleText").GetComponent<Text>().text);
	}
}
