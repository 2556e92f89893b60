/*
 * Holds the game's state in static fields that every scene reads and writes: story flags, held
 * items, the party, the player's scene and position, and the character, enemy and battle tables
 * built once when the type is first used. Flags and items only become usable after newData or
 * loadData runs, because both arrays stay null until then. saveData writes the state to
 * PlayerPrefs keys prefixed with the slot number. It then calls InitData to reread slots 1 and 2,
 * and SetSaveGameText to put those summaries on the save screen.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;

/// <summary>
/// Every member is static, so the state lasts for the whole run no matter which scene is loaded.
/// </summary>
public class DataController : MonoBehaviour 
{
	/// <summary>
	/// Indexed by the FLAG_ constants and null until newData or loadData runs; the getter and
	/// setter treat a null array as every flag being false.
	/// </summary>
	static private bool[] gameFlags;
	/// <summary>
	/// Indexed by the ITEM_ constants, which start at 1, so with MAX_GAME_ITEMS of 3 slot 0 is
	/// never used by them.
	/// </summary>
	static private bool[] gameItems;
	/// <summary>
	/// Paired with playerVectorKnown, which setPlayerVector raises and getPlayerVector lowers.
	/// </summary>
	static Vector3 playerVector;

	//size definitions
	static int MAX_CHARACTERS = 2;
	/// <summary>
	/// Table sizes; slots the Init methods below leave unfilled stay null.
	/// </summary>
	static int MAX_ENEMIES = 10;
	static int MAX_BATTLES = 50;
	public static int MAX_GAME_ITEMS = 3;
	static int MAX_PARTY_MEMBERS = 4;
	static int DEFAULT_PLAYER = 0;
	static string FIRST_MAP = "ExpCenter_1";

	//animation/cutscene variables
	public static string animationToPlay = string.Empty;
	public static string nextMap = string.Empty;

	//flags for items and plot
	static int MAX_GAME_FLAGS = 50;
	/// <summary>
	/// Flag IDs start at 1 and must stay below MAX_GAME_FLAGS, or setGameFlag returns false and
	/// getGameFlag reads false.
	/// </summary>
	public static int FLAG_PROLOGUE_INTRO_DONE = 1;
	public static int FLAG_PROLOGUE_SOLDIER_ENCOUNTERED = 2;
	public static int FLAG_PROLOGUE_SCIENTIST_SPOKEN = 3;
	public static int FLAG_PROLOGUE_LOCKED_DOOR_FOUND = 4;
	public static int FLAG_PROLOGUE_DOOR_UNLOCKED = 5;
	public static int FLAG_PROLOGUE_ACCESS_CARD_FOUND = 6;
	public static int FLAG_PROLOGUE_CAPTAIN_ENCOUNTERED = 7;
	public static int FLAG_PROLOGUE_BIG_DOOR_FOUND = 8;
	public static int FLAG_PROLOGUE_VISITOR_FOUND = 9;
	public static int FLAG_PROLOGUE_LUNCH_FOUND = 10;
	public static int FLAG_PROLOGUE_DOOR_COMPLETELY_OPENED = 11;
	public static int FLAG_PROLOGUE_GADREMUS_ENCOUNTERED = 12;
	public static int FLAG_PROLOGUE_MAIACHAIR_FOUND = 13;
	public static int FLAG_PROLOGUE_SPACE_DISCOVERED = 14;
	public static int FLAG_PROLOGUE_MAIA_ENERGY_BLAST = 15;
	public static int FLAG_PROLOGUE_FLASHBACK_SEEN = 16;
	public static int FLAG_PROLOGUE_CONSOLE_USED = 17;
	public static int FLAG_PROLOGUE_MET_PRISONER = 18;
	public static int FLAG_PROLOGUE_GATE_CLOSED = 19;
	public static int FLAG_PROLOGUE_MASARU_JOINED = 20;
	public static int FLAG_PROLOGUE_MASARU_LEFT = 21;
	public static int FLAG_PROLOGUE_MAIA_LOSE_CONTROL = 22;

	//item flags
	public static int ITEM_ACCESS_CARD = 1;
	public static int ITEM_VISITOR_LUNCH = 2;

	//where the player currently would be at
	public static string playerScene = FIRST_MAP;
	public static string lastTarget = string.Empty;
	public static int activePlayer = DEFAULT_PLAYER;
	/// <summary>
	/// Holds character IDs that index characterList; only the first partySize entries are in use.
	/// </summary>
	static private int[] playerParty = new int[MAX_PARTY_MEMBERS];
	static private int partySize = 1;
	public static bool playerVectorKnown = false;
	public static float playerInputX = 0.0f;
	public static float playerInputY = 0.0f;
	public static int lastPlayerFacingDirection = 0;

	//save game screen stuff
	public static int currentChapter = 1;
	public static int game1Chapter = 0;
	public static int game2Chapter = 0;
	public static string game1Date = string.Empty;
	public static string game2Date = string.Empty;
	/// <summary>
	/// Overwritten by InitData through the dataLoaded initializer below as soon as the class is
	/// first used.
	/// </summary>
	public static int[] game1Party = new int[1]{0};
	public static int[] game2Party = new int[1]{0};
	public static int game1PartySize = 0;
	public static int game2PartySize = 0;
	/// <summary>
	/// Static fields initialize in textual order, so this reads both slot summaries during type
	/// initialization; the stored value is only ever true.
	/// </summary>
	public static bool dataLoaded = InitData();
	public static int selectedGameID = 0;

	//other data
	public static bool isMobile = false;
	public static bool gameStartNormally = false;
	static GameCharacter[] InitCharacters()
	{
		GameCharacter[] retList = new GameCharacter[MAX_CHARACTERS];
		CharacterAttack[] maiaAttacks = new CharacterAttack[3];
		// Skill names are looked up once here, while langID still holds 0, because static fields
		// initialize in textual order and langID comes later; changing langID afterwards does not
		// rename these skills.
		maiaAttacks[0] = new MaiaKick(Messages_General.SKILL_MAIA_KICK.GetText(langID), 0, 8, 25, SoundController.SND_MAIA_KICK, BattleEffect.EFFECT_SWIPE_UPWARDS, ElementEnum.NONE, 0, 0, CharacterAttack.ATTACK_TYPE_DAMAGE_ENEMIES);
		maiaAttacks[1] = new MaiaFocus(Messages_General.SKILL_MAIA_FOCUS.GetText(langID), 5, 0, 100, SoundController.SND_MAIA_HEAL, 6, ElementEnum.NONE, 0, 0, CharacterAttack.ATTACK_TYPE_HEAL_ALLIES);
		maiaAttacks[2] = new MaiaEnergyBlast(Messages_General.SKILL_MAIA_ENERGY_BLAST.GetText(langID), 10, 0, 75, SoundController.SND_ENERGY_BLAST_EXPLODE, BattleEffect.EFFECT_GREEN_FIRE_EXPLOSION, ElementEnum.ALIEN, FLAG_PROLOGUE_MAIA_ENERGY_BLAST, 0, CharacterAttack.ATTACK_TYPE_DAMAGE_ENEMIES);
		// A character's array position is its ID in playerParty and in the saved skill data; index
		// 0 is Maia, matching DEFAULT_PLAYER.
		retList[0] = new GameCharacter();
		retList[0].SetData("Maia", "Maia", "maia_battle", 200, 15, maiaAttacks, 0, string.Empty);
		CharacterAttack[] masaruAttacks = new CharacterAttack[1];
		masaruAttacks[0] = new MasaruSlash(Messages_General.SKILL_MASARU_SLASH.GetText(langID), 0, 5, 30, SoundController.SND_MASARU_STRIKE, 5, ElementEnum.NONE, 0, 0, CharacterAttack.ATTACK_TYPE_DAMAGE_ENEMIES);
		retList[1] = new GameCharacter();
		retList[1].SetData("Masaru Himura", "Masaru", "masaru_battle", 125, 10, masaruAttacks, 0, string.Empty);
		return retList;
	}

	static GameCharacter[] InitEnemies()
	{
		// Only indices 0 to 6 are filled, and the remaining three slots stay null; AddEnemy in
		// InitBattles refers to these indices.
		GameCharacter[] retList = new GameCharacter[MAX_ENEMIES];
		retList[0] = new GameCharacter();
		retList[0].SetData("Maia", string.Empty, string.Empty, 100, 15, null, 0, string.Empty);
		retList[1] = new GameCharacter();
		retList[1].SetData("GCASoldier", string.Empty, string.Empty, 40, 10, null, 0, string.Empty);
		retList[1].SetDeathSound(SoundController.SND_GCA_SOLDIER_DEATH);
		retList[2] = new GameCharacter();
		retList[2].SetData("GCACaptain", string.Empty, string.Empty, 250, 10, null, 0, string.Empty);
		retList[3] = new GameCharacter();
		retList[3].SetData("Gadremus", string.Empty, string.Empty, 600, 10, null, 0, string.Empty);
		retList[3].SetElement(ElementEnum.ALIEN);
		retList[3].SetDeathSound(SoundController.SND_GADREMUS_DEATH);
		retList[3].SetUnstableAlienMax(2);
		retList[4] = new GameCharacter();
		retList[4].SetData("GCASoldier2", string.Empty, string.Empty, 40, 10, null, 0, string.Empty);
		retList[4].SetDeathSound(SoundController.SND_GCA_SOLDIER_DEATH);
		retList[5] = new GameCharacter();
		retList[5].SetData("Robot1", string.Empty, string.Empty, 100, 10, null, 0, string.Empty);
		retList[5].SetDeathSound(SoundController.SND_CONSOLE_POWERDOWN);
		retList[6] = new GameCharacter();
		retList[6].SetData("Robot2", string.Empty, string.Empty, 100, 10, null, 0, string.Empty);
		retList[6].SetDeathSound(SoundController.SND_CONSOLE_POWERDOWN);
		return retList;
	}
	
	static GameBattle[] InitBattles()
	{
		// Index 0 and indices 13 to 49 stay null.
		GameBattle[] retList = new GameBattle[MAX_BATTLES];
		//soldier encounter
		retList[1] = new GameBattle(1, FLAG_PROLOGUE_SOLDIER_ENCOUNTERED, "ExpCenter_Battle_1");
		retList[1].AddEnemy(1);
		//captain encounter
		retList[2] = new GameBattle(5, FLAG_PROLOGUE_CAPTAIN_ENCOUNTERED, "ExpCenter_Battle_1");
		retList[2].AddEnemy(2);
		//gadremus encounter
		retList[3] = new GameBattle(10, FLAG_PROLOGUE_GADREMUS_ENCOUNTERED, "ExpCenter_Battle_Gadremus");
		retList[3].AddEnemy(3);
		retList[3].enemyForcedStart = true;
		//random battle 1
		retList[4] = new GameBattle(1, 0, "ExpCenter_Battle_1");
		retList[4].AddEnemy(1);
		//random battle 2
		retList[5] = new GameBattle(2, 0, "ExpCenter_Battle_1");
		retList[5].AddEnemy(1);
		// Enemy 4 is the second soldier entry, with the same 40 and 10 values as enemy 1, so this
		// fight has two soldiers.
		retList[5].AddEnemy(4);
		//random battle 3
		retList[6] = new GameBattle(1, 0, "ExpCenter_Battle_TrainingCenter");
		retList[6].AddEnemy(5);
		//random battle 4
		retList[7] = new GameBattle(1, 0, "ExpCenter_Battle_1");
		retList[7].AddEnemy(1);
		//random battle 5
		retList[8] = new GameBattle(2, 0, "ExpCenter_Battle_TrainingCenter");
		retList[8].AddEnemy(5);
		retList[8].AddEnemy(6);
		//random battle 6
		retList[9] = new GameBattle(1, 0, "ExpCenter_Battle_TrainingCenter");
		retList[9].AddEnemy(5);
		//random battle 7
		retList[10] = new GameBattle(1, 0, "ExpCenter_Battle_TrainingCenter");
		retList[10].AddEnemy(5);
		//random battle 8
		retList[11] = new GameBattle(1, 0, "ExpCenter_Battle_1");
		retList[11].AddEnemy(1);
		//random battle 9
		retList[12] = new GameBattle(2, 0, "ExpCenter_Battle_1");
		retList[12].AddEnemy(1);
		retList[12].AddEnemy(5);
		return retList;
	}

	/// <summary>
	/// Built once and shared for the whole run, so changes such as skill points carry across scenes
	/// until newData or loadData overwrites them.
	/// </summary>
	public static GameCharacter[] characterList = InitCharacters();
	public static GameCharacter[] enemyList = InitEnemies();
	public static GameBattle[] battleList = InitBattles();
	/// <summary>
	/// Starts at 0, an index InitBattles leaves null.
	/// </summary>
	static int currentBattle = 0;


	public static int langID = 0;
	public static int numLangs = 1;

	//data initialization
	public static void newData()
	{
		gameStartNormally = true;
		// Fresh arrays drop whatever a previously loaded slot left, and all flags and items start
		// false.
		playerParty = new int[MAX_PARTY_MEMBERS];
		gameFlags = new bool[MAX_GAME_FLAGS];
		gameItems = new bool[MAX_GAME_ITEMS];
		playerScene = FIRST_MAP;
		lastTarget = string.Empty;
		activePlayer = DEFAULT_PLAYER; //set the player to Maia
		playerParty[0] = DEFAULT_PLAYER; //only allow Maia at first
		partySize = 1;
		currentChapter = 1;
		// The character list is shared, so the skill points of a loaded save are cleared here.
		for (int i = 0; i < characterList.Length; i++)
		{
			characterList[i].SetSkillPoints(0);
			for (int j = 0; j < characterList[i].GetCharacterAttacks().Length; j++)
			{
				characterList[i].GetCharacterAttacks()[j].SetSkillPoints(0);
			}
		}
		TextController.InitData();
	}

	//data loading
	public static void loadData(int gameID)
	{
		gameStartNormally = true;
		// Keys take the form of the slot number, a dash and a field name, for example
		// "2-GameChapter"; they must match saveData exactly.
		currentChapter = PlayerPrefs.GetInt(gameID.ToString() + "-GameChapter");
		// Each array is replaced wholesale, so it takes whatever length was saved.
		playerParty = PlayerPrefsX.GetIntArray(gameID.ToString() + "-PlayerParty");
		gameFlags = PlayerPrefsX.GetBoolArray(gameID.ToString() + "-GameFlags");
		gameItems = PlayerPrefsX.GetBoolArray(gameID.ToString() + "-GameItems");
		playerScene = PlayerPrefs.GetString(gameID.ToString() + "-PlayerScene");
		lastTarget = PlayerPrefs.GetString(gameID.ToString() + "-LastTarget");
		activePlayer = PlayerPrefs.GetInt(gameID.ToString() + "-ActivePlayer");
		partySize = PlayerPrefs.GetInt(gameID.ToString() + "-PartySize");

		//load skill points based on character data
		int[] skillToLoad = PlayerPrefsX.GetIntArray(gameID.ToString() + "-SkillPoints");
		// Walks the flat array in the same order saveData wrote it: each character's own points,
		// then one entry per attack. With Maia's three attacks and Masaru's one, indices 0 to 3
		// are Maia and her skills and 4 to 5 are Masaru and his slash. Adding or reordering
		// attacks shifts every later index and makes older saves load into the wrong skills.
		int currentSkillLoad = -1;
		for (int i = 0; i < characterList.Length; i++)
		{
			currentSkillLoad++;
			characterList[i].SetSkillPoints(skillToLoad[currentSkillLoad]);
			for (int j = 0; j < characterList[i].GetCharacterAttacks().Length; j++)
			{
				currentSkillLoad++;
				characterList[i].GetCharacterAttacks()[j].SetSkillPoints(skillToLoad[currentSkillLoad]);
			}
		}
		TextController.InitData();
	}

	public static void saveData()
	{
		// A selectedGameID of 0 means no slot was chosen, so nothing is written; slots 1 and 2 are
		// the ones InitData and the save screen read.
		if (selectedGameID > 0)
		{
			int id = selectedGameID;
			//save skill point data based on character data
			int[] skillToSave = new int[100];
			int currentSaveSkill = -1;
			for (int i = 0; i < characterList.Length; i++)
			{
				currentSaveSkill++;
				skillToSave[currentSaveSkill] = characterList[i].GetSkillPoints();
				for (int j = 0; j < characterList[i].GetCharacterAttacks().Length; j++)
				{
					currentSaveSkill++;
					skillToSave[currentSaveSkill] = characterList[i].GetCharacterAttacks()[j].GetSkillPoints();
				}
			}
			PlayerPrefs.SetInt(id.ToString() + "-GameChapter", currentChapter);
			// Stored in the current culture's format and shown as is on the save screen.
			PlayerPrefs.SetString(id.ToString() + "-GameDate", DateTime.Now.ToString());
			PlayerPrefsX.SetIntArray(id.ToString() + "-PlayerParty", playerParty);
			PlayerPrefsX.SetBoolArray(id.ToString() + "-GameFlags", gameFlags);
			PlayerPrefsX.SetBoolArray(id.ToString() + "-GameItems", gameItems);
			PlayerPrefs.SetString(id.ToString() + "-PlayerScene", playerScene);
			PlayerPrefs.SetString(id.ToString() + "-LastTarget", lastTarget);
			PlayerPrefs.SetInt(id.ToString() + "-ActivePlayer", activePlayer);		
			PlayerPrefs.SetInt(id.ToString() + "-PartySize", partySize);	
			PlayerPrefsX.SetIntArray(id.ToString() + "-SkillPoints", skillToSave);
			// Rereads both slots so the summary fields match what was just written before the save
			// screen text is refreshed.
			InitData();
			SetSaveGameText();
		}		
	}

	/// <summary>
	/// A slot counts as saved when its GameFlags array is not empty, so this returns false only
	/// when neither slot 1 nor slot 2 has flags stored.
	/// </summary>
	public static bool dataExists()
	{
		//if no data has been saved, we should not let the player continue
		if (PlayerPrefsX.GetBoolArray("1-GameFlags").GetLength(0) == 0 && PlayerPrefsX.GetBoolArray("2-GameFlags").GetLength(0) == 0)
		{
			return false;
		}
		return true;
	}

	public static bool getGameFlag(int flagID)
	{
		if (gameFlags != null)
		{
			// An ID at or past the array length reads as false instead of throwing; with 50 flags,
			// flag 60 returns false.
			if (gameFlags.GetLength(0) > flagID)
				return gameFlags[flagID];	
			else
				return false;
		}
		else return false;
	}	
	
	public static string getPlayerScene()
	{
		return playerScene;
	}

	public static string getLastTarget()
	{
		return lastTarget;
	}

	public static string getActivePlayer()
	{
		// Returns the fixed object name whatever activePlayer holds.
		return "Player_Main";
	}

	public static void AddPartyMember(int characterID)
	{
		// Writes at the current size and then grows it: from size 1, adding ID 1 stores it at
		// index 1 and the size becomes 2. The array has MAX_PARTY_MEMBERS slots, so the size must
		// be below 4 before adding.
		playerParty[partySize] = characterID;
		partySize++;
	}

	public static void RemoveLastPartyMember()
	{
		// Clears the slot to 0 before shrinking: at size 2, index 1 becomes 0 and the size drops
		// to 1.
		playerParty[partySize-1] = 0;
		partySize--;
	}

	public static int[] getPlayerParty()
	{
		// Returns the live array rather than a copy, so writes through it change the party
		// directly.
		return playerParty;
	}

	public static int getPartySize()
	{
		return partySize;
	}

	public static GameCharacter[] getCharacterList()
	{
		return characterList;
	}

	public static GameBattle[] getBattleList()
	{
		return battleList;
	}

	public static GameCharacter[] getEnemyList()
	{
		return enemyList;
	}

	public static int getCurrentBattle()
	{
		return currentBattle;
	}

	public static Vector3 getPlayerVector()
	{
		// Reading the vector also clears playerVectorKnown, so a stored position counts as used
		// after one read.
		playerVectorKnown = false;
		return playerVector;
	}

	public static bool setGameFlag(int flagID, bool newState)
	{
		if (gameFlags != null)
		{
			if (gameFlags.GetLength(0) > flagID)
			{
				gameFlags[flagID] = newState;
				return true;
			}
			else return false;
		}
		else return false;
	}

	public static void setPlayerScene(string pPlayerScene)
	{
		playerScene = pPlayerScene;
	}

	public static void setLastTarget(string pLastTarget)
	{
		lastTarget = pLastTarget;
	}

	public static void setActivePlayer(int pActivePlayer)
	{
		activePlayer = pActivePlayer;
	}

	public static void setCurrentBattle(int pCurrentBattle)
	{
		currentBattle = pCurrentBattle;		
	}

	public static void setPlayerVector(Vector3 pPlayerVector)
	{
		// Raises the flag that getPlayerVector clears, marking a position as waiting to be read.
		playerVectorKnown = true;
		playerVector = pPlayerVector;
	}

	public static void AddItem(int itemID)
	{
		// gameItems must already exist, and the scene must contain an object named "Item_" plus
		// the ID that has a ScreenBackground, or the fade call fails; ITEM_ACCESS_CARD needs
		// "Item_1".
		gameItems[itemID] = true;
		GameObject itemToFade = GameObject.Find("Item_" + itemID);
		itemToFade.GetComponent<ScreenBackground>().FadeInFromMiddle(0.1f);
	}

	public static void RemoveItem(int itemID)
	{
		gameItems[itemID] = false;
		GameObject itemToFade = GameObject.Find("Item_" + itemID);
		itemToFade.GetComponent<ScreenBackground>().FadeOut(0.1f);
	}

	public static bool HasItem(int itemID)
	{
		if (gameItems != null)
		{
			if (gameItems.GetLength(0) > itemID)
				return gameItems[itemID];
			else
				return false;
		}
		else return false;
	}

	//data controls
	public static bool InitData()
	{
		// PlayerPrefs returns an empty string or 0 for a missing key, and SetSaveGameText treats a
		// chapter of 0 as an empty slot.
		game1Date = PlayerPrefs.GetString("1-GameDate");
		game2Date = PlayerPrefs.GetString("2-GameDate");
		game1Chapter = PlayerPrefs.GetInt("1-GameChapter");
		game2Chapter = PlayerPrefs.GetInt("2-GameChapter");
		game1Party = PlayerPrefsX.GetIntArray("1-PlayerParty");
		game2Party = PlayerPrefsX.GetIntArray("2-PlayerParty");
		game1PartySize = PlayerPrefs.GetInt("1-PartySize");
		game2PartySize = PlayerPrefs.GetInt("2-PartySize");
		return true;
	}

	//should only be called when the save game screen opens
	public static void SetSaveGameText()
	{
		Debug.Log("I'm changing them texts!");
		if (game1Chapter != 0) //if this value is 0 it means no data exists yet
		{
			Debug.Log(game1Party);
			GameObject.Find("Btn_SaveGame1_Txt").GetComponent<Text>().text = "Chapter " + game1Chapter.ToString() + "\n" + game1Date;
			// Saved party IDs index characterList, so a first member of 0 loads Maia's portrait;
			// the second portrait appears only when the saved party had more than one member.
			GameObject.Find("Save1Player1Portrait").GetComponent<ScreenRawImage>().FadeIn(0.1f, "portrait/" + characterList[game1Party[0]].GetCharacterPortrait(), 1.0f);
			if (game1PartySize > 1)
				GameObject.Find("Save1Player2Portrait").GetComponent<ScreenRawImage>().FadeIn(0.1f, "portrait/" + characterList[game1Party[1]].GetCharacterPortrait(), 1.0f);
			else
				GameObject.Find("Save1Player2Portrait").GetComponent<ScreenRawImage>().FadeOut(0.1f);
		}
		else GameObject.Find("Btn_SaveGame1_Txt").GetComponent<Text>().text = "No Data";
		if (game2Chapter != 0) //if this value is 0 it means no data exists yet
		{
			// Repeats slot one's steps using slot two's fields and object names.
			GameObject.Find("Btn_SaveGame2_Txt").GetComponent<Text>().text = "Chapter " + game2Chapter.ToString() + "\n" + game2Date;
			GameObject.Find("Save2Player1Portrait").GetComponent<ScreenRawImage>().FadeIn(0.1f, "portrait/" + characterList[game2Party[0]].GetCharacterPortrait(), 1.0f);
			if (game2PartySize > 1)
				GameObject.Find("Save2Player2Portrait").GetComponent<ScreenRawImage>().FadeIn(0.1f, "portrait/" + characterList[game2Party[1]].GetCharacterPortrait(), 1.0f);
			else
				GameObject.Find("Save2Player2Portrait").GetComponent<ScreenRawImage>().FadeOut(0.1f);
		}
		else GameObject.Find("Btn_SaveGame2_Txt").GetComponent<Text>().text = "No Data";
	}
}
