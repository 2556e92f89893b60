using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part: the objects that a scene of the editor would hold, built with the components
/// and inspector values that the scripts look up, for the title and the first map. The tests build
/// their own scenes from the same pieces.
/// </summary>
public static class Scenes
{
	public static void Register()
	{
		Host.RegisterScene("menu_main", Title);
		Host.RegisterScene("ExpCenter_1", FirstMap);
	}

	/// <summary>A UI element: every graphic and every fading script of the game on one object.</summary>
	public static GameObject Ui(string name)
	{
		return new GameObject(name, typeof(Text), typeof(Image), typeof(RawImage), typeof(Button), typeof(Outline),
			typeof(ScreenText), typeof(ScreenRawImage), typeof(ScreenBackground));
	}

	public static void Ui(params string[] names)
	{
		foreach (string name in names) Ui(name);
	}

	/// <summary>The first SoundController made is kept across scenes; a later one destroys itself.</summary>
	public static void Common()
	{
		new GameObject("SoundController", typeof(AudioSource), typeof(AudioSource), typeof(SoundController));
		new GameObject("ScreenFader", typeof(Image), typeof(Animator), typeof(ScreenFader));
	}

	public static void Title()
	{
		Common();
		new GameObject("Camera", typeof(MainMenuController), typeof(MainMenu));
		Ui("Btn_NewGame", "Btn_LoadGame", "Btn_LoadGame1", "Btn_LoadGame2", "Btn_QuitGame", "Btn_MoreInfo",
			"Btn_LoadGame1_Txt", "Btn_LoadGame2_Txt", "Games",
			"Save1Player1Portrait", "Save1Player2Portrait", "Save2Player1Portrait", "Save2Player2Portrait");
		Ui("StatusText").AddComponent<StatusCheck>();
	}

	/// <summary>
	/// A map: its camera (with the cutscene it runs on load, and the in-game menu), the message
	/// box, the item menu and the in-game menu.
	/// </summary>
	public static GameObject Map(Type camera)
	{
		Common();
		GameObject cam = new GameObject("Camera", typeof(Camera), camera, typeof(GameMenuController), typeof(GameMenu));
		cam.transform.position = new Vector3(0, 0, -10);
		Ui("MESSAGE_MENU", "MessageSpeakerText", "MessagePortraitLeft", "MessagePortraitRight");
		Ui("MessageText").GetComponent<ScreenText>().isMain = true;
		Ui("ScreenText").GetComponent<ScreenText>().isMain = true;
		new GameObject("SubmitButtonNonMobile", typeof(SubmitButtonNonMobile));
		new GameObject("ScreenColor", typeof(Image), typeof(ScreenColor));
		Ui("ITEM_MENU", "ItemMenuTitleText", "Btn_CloseItems", "Btn_CloseItemsText", "Btn_Item_1", "Btn_Item_2", "Item_1", "Item_2");
		Ui("MENU_MENU", "MenuMenuTitleText", "MainButtons", "Games", "SaveConfirmation", "Languages", "Skills",
			"Btn_SaveGame", "Btn_SaveGameText", "Btn_ChangeLanguage", "Btn_ChangeLanguageText", "Btn_CloseMenu", "Btn_CloseMenuText",
			"Btn_SaveGame1", "Btn_SaveGame2", "Btn_SaveGame1_Txt", "Btn_SaveGame2_Txt", "Btn_Yes", "Btn_No",
			"Btn_LangEnglish", "Btn_LangJapanese", "Btn_Skills1", "Btn_Skills2",
			"Char1Name_Txt", "Char2Name_Txt", "Char1Portrait", "Char2Portrait", "CharacterName_Txt", "CharacterPortrait",
			"CharacterSkillPoints_Txt", "PointsAvailable_Txt", "TopSkillPoint_Txt",
			"Save1Player1Portrait", "Save1Player2Portrait", "Save2Player1Portrait", "Save2Player2Portrait");
		for (int i = 1; i <= 4; i++)
		{
			Ui("Name_Skill" + i, "Skill" + i + "_Points", "Skill" + i + "Description1", "Skill" + i + "Description2", "Skill" + i + "Icon", "Skill" + i + "Points1", "Skill" + i + "Points2",
				"Btn_Skill" + i + "_Add", "Btn_Skill" + i + "_Sub", "Btn_Skill" + i + "_Add_Txt", "Btn_Skill" + i + "_Sub_Txt");
		}
		return cam;
	}

	public static GameObject Body(string name, string tag, float x, float y, params Type[] components)
	{
		GameObject go = new GameObject(name, typeof(Rigidbody2D), typeof(BoxCollider2D), typeof(Animator), typeof(Renderer));
		go.tag = tag;
		go.transform.position = new Vector3(x, y, 0);
		foreach (Type t in components) go.AddComponent(t);
		return go;
	}

	public static GameObject Player(float x, float y)
	{
		return Body("Player_Main", "PLAYER", x, y, typeof(PlayerMovement));
	}

	/// <summary>ExpCenter_1: the heroine wakes up there and the intro runs.</summary>
	public static void FirstMap()
	{
		Map(typeof(ExpCenter2Camera));
		Player(0, 0);
	}

	/// <summary>
	/// The heroine's clips that end with an EndAnimation event, by AnimationID (the intro waits for
	/// these); the others loop or are left by the event itself.
	/// </summary>
	private static readonly int[] endingClips = { 2, 4, 7, 8 };
	private static int clipFrames;

	/// <summary>Steps frames, raising the end of the heroine's clip half a second after it starts.</summary>
	public static void Run(int frames)
	{
		for (int i = 0; i < frames && !Host.QuitRequested; i++)
		{
			Host.Step();
			GameObject player = GameObject.Find("Player_Main");
			int clip = player == null ? 0 : player.GetComponent<Animator>().GetInteger("AnimationID");
			clipFrames = Array.IndexOf(endingClips, clip) >= 0 ? clipFrames + 1 : 0;
			if (clipFrames == 30)
			{
				clipFrames = 0;
				Host.Send(player, "EndAnimation");
			}
		}
	}

	/// <summary>Steps until the game waits for a key: a line on screen, or no event running.</summary>
	public static void Settle()
	{
		for (int i = 0; i < 1800 && !Host.QuitRequested; i += 10)
		{
			Run(10);
			if (i >= 60 && (EventController.currentEvent == string.Empty || EventController.waitingForSubmit)) return;
		}
	}
}
