/*
 * Runs a turn-based battle: Start spawns the party and the current battle's enemies into the
 * shared static battleMembers array, players first and enemies after, chooses who acts first and
 * calls ContinueBattle. ContinueBattle ends the battle once only one side has living members,
 * otherwise takes the next battler from GetNextBattler and either lets an enemy's Battler decide
 * or opens the player's attack menu. A player turn runs ShowPlayerMenu, then PlayerAttack, then
 * SetTargetIDFromEnemyID, which starts the Battler's attack. DamageTarget applies results using
 * the static battlerID, targetID and selectedAttack. All state is static, so Start must run first.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// Apart from Start, every member is static, so battle state belongs to the class and carries from
/// one battle to the next unless Start reassigns it; playerPriority and enemyPriority, for one, are
/// not reassigned by Start.
/// </summary>
public class BattleController : MonoBehaviour
{
	// Battlers in the battle
	public static GameObject[] battleMembers;
	/// <summary>
	/// Start first sets this to the party size and uses it as the first enemy slot. Only after the
	/// enemy loop does it add the enemy count, so it ends as party plus enemies and bounds every
	/// scan of battleMembers.
	/// </summary>
	private static int numBattleMembers;
	/// <summary>
	/// Capacity of battleMembers and enemyBattleMembers; party and enemies together must fit in
	/// these slots.
	/// </summary>
	private const int MAX_BATTLE_MEMBERS = 8;
	public static string main_enemy = "Enemy_GCASoldier";
	
	// Who goes next?
	private static int currentTurn = 0;		// -1 = Player (First), party size - 1 = Enemies (First)
	/// <summary>
	/// True only while a party member's attack menu is up and no attack has been picked;
	/// ShowPlayerMenu sets it, while PlayerAttack and enemy turns clear it.
	/// </summary>
	private static bool playersTurn = false;
	
	// Targetting
	public static bool selectingTarget = false;
	/// <summary>
	/// Start fills this with 0-based positions in the battle's enemy list, one per spawned enemy,
	/// in spawn order.
	/// </summary>
	public static int[] enemyBattleMembers;
	/// <summary>
	/// Index into DataController's battle list, captured in Start and used for enemy lookups,
	/// rewards and the end-of-battle flag.
	/// </summary>
	private static int currentBattle;
	/// <summary>
	/// Index into battleMembers of the battler whose turn it is; ContinueBattle sets it, and
	/// GetNextBattler returns it again when nextBattlerSame is set.
	/// </summary>
	private static int battlerID;
	/// <summary>
	/// Index into battleMembers of the battler being hit or healed; DamageTarget reads it.
	/// </summary>
	private static int targetID;
	/// <summary>
	/// Assigned only when IsBattleOver returns true, so it is meaningful only after that.
	/// </summary>
	private static bool playerWon;
	
	// Attack / Stats
	// Attack ids are 1-based: Battler.DoAttack and BattleMenuController take ATTACK_ONE as 1.
	public const int ATTACK_ONE = 1;
	public const int ATTACK_TWO = 2;
	public const int ATTACK_THREE = 3;
	public const int ATTACK_FOUR = 4;
	/// <summary>
	/// 1-based attack slot chosen in PlayerAttack. DamageTarget and SetTargetIDFromEnemyID subtract
	/// 1 from it to index the character's attack array, so it must be set before either of them
	/// runs.
	/// </summary>
	private static int selectedAttack = 0;
	/// <summary>
	/// PlayerAttack sets this to false for damaging attacks and true for healing ones; other attack
	/// types leave it as it was.
	/// </summary>
	public static bool targetPlayer = false;
	/// <summary>
	/// Count of entries written to enemyBattleMembers; Start resets it and rebuilds it.
	/// </summary>
	public static int numEnemyBattleMembers = 0;
	/// <summary>
	/// When set, the next GetNextBattler call returns the same battlerID without moving
	/// currentTurn, then clears the flag.
	/// </summary>
	public static bool nextBattlerSame = false;
	/// <summary>
	/// enemyDamageAmount, enemyDamageSound and enemyBattleEffect describe an enemy's hit.
	/// DamageTarget reads them whenever the attacker is an enemy, and for any non-healing hit on a
	/// party member, so they must be set before it runs.
	/// </summary>
	public static int enemyDamageAmount = 0;
	public static string enemyDamageSound = string.Empty;
	public static int enemyBattleEffect = 0;
	
	/// <summary>
	/// Spawn positions indexed by [number of battlers on that side, slot]. Start fills rows 1 to 3,
	/// so a side with n members uses row n, slots 0 to n-1.
	/// </summary>
	private static Vector3[,] enemyPositions = new Vector3[5,4];
	private static Vector3[,] playerPositions = new Vector3[5,4];
	
	// Stage Flow
	public static bool[] attackEnabled = new bool[4];
	/// <summary>
	/// Set while a battle message is on screen; CloseMessage clears it and resumes the turn loop.
	/// </summary>
	public static bool waitingForSubmit = false;
	/// <summary>
	/// One-shot turn overrides. Start may consult them when choosing who moves first, and
	/// GetNextBattler clears each one the first time it redirects a turn.
	/// </summary>
	public static bool playerPriority = false;
	public static bool enemyPriority = false;
	/// <summary>
	/// Duration passed to every fade and to the pause in WaitAndContinueBattle.
	/// </summary>
	private const float DEFAULT_FADE_TIME = 0.1f;
	
	// Player attack logic
	private static int previousPlayerAttacker = 0;
	
	// Use this for initialization
	private void Start () 
	{
		Debug.Log("Starting battle!");
			
		// currentTurn holds the slot before the first mover, because GetNextBattler increments
		// before it reads. With -1, party slot 0 acts first; with partySize-1, slot partySize (the
		// first enemy) acts first. A battle flagged enemyForcedStart skips both the priority flags
		// and the coin toss.
		if(DataController.getBattleList()[DataController.getCurrentBattle()].enemyForcedStart)
		{
			currentTurn = DataController.getPartySize()-1;
		}
		else
		{
			currentTurn = -1;
			
			// The priority flags are checked before the coin toss but are not cleared here;
			// GetNextBattler clears them later.
			if(playerPriority)
			{
				currentTurn = -1;
			}
			else if(enemyPriority)
			{
				currentTurn = DataController.getPartySize()-1;
			}
			else if(UnityEngine.Random.Range(0,100) < 50)
			{
				// Random.Range with int bounds excludes the upper bound, so the values 0 to 99
				// give an even 50/50 split.
				currentTurn = -1;
			}
			else
			{
				currentTurn = DataController.getPartySize()-1;
			}
		}
		
		SoundController.PlaySong("song_spacelab_battle", true);
		
		// Get positions for the enemy
		enemyPositions[1,0] = new Vector3(-1.51f, 1.34f, 0f);
		
		// Rows are keyed by how many battlers stand on a side: a lone enemy stands at [1,0], and
		// three enemies use [3,0] to [3,2], where [3,0] reuses the single-enemy spot.
		enemyPositions[2,0] = new Vector3(-2.31f, 0.97f, 0f);
		enemyPositions[2,1] = new Vector3(-0.70f, 1.69f, 0f);
		
		enemyPositions[3,0] = new Vector3(-1.51f, 1.34f, 0f);
		enemyPositions[3,1] = new Vector3(-3.06f, 0.65f, 0f);
		enemyPositions[3,2] = new Vector3(-0.02f, 2.02f, 0f);
		
		// Get positions for the player
		playerPositions[1,0] = new Vector3(1.72f, -0.06f, 0f);
		
		// For example, a party of two puts member 0 at [2,0] and member 1 at [2,1], (2.42, 0.27).
		playerPositions[2,0] = new Vector3(0.86f, -0.45f, 0f);
		playerPositions[2,1] = new Vector3(2.42f, 0.27f, 0f);
		
		playerPositions[3,0] = new Vector3(1.72f, -0.06f, 0f);
		playerPositions[3,1] = new Vector3(0.13f, -0.77f, 0f);
		playerPositions[3,2] = new Vector3(3.14f, 0.62f, 0f);
		
		// Display player members
		numBattleMembers = DataController.getPartySize();
		// Players fill slots 0 to partySize-1 and enemies the slots right after them. Each
		// Battler's battlerID equals its array index, and the turn and target code relies on that.
		battleMembers = new GameObject[MAX_BATTLE_MEMBERS];
		for(int i = 0; i < DataController.getPartySize(); i++)
		{
			// The character's state is reset before its prefab is spawned; the prefab is loaded
			// from Resources as Battler_ plus the character's short name.
			DataController.getCharacterList()[DataController.getPlayerParty()[i]].ResetCharacter();
			
			battleMembers[i] = Instantiate(Resources.Load("Battler_"+DataController.getCharacterList()[DataController.getPlayerParty()[i]].GetCharacterShortName())) as GameObject;
			// characterID indexes DataController's character list. partyID is 1-based to match the
			// Char1 and Char2 UI object names used by DisplayPlayerStats and the bar updates.
			battleMembers[i].GetComponent<Battler>().characterID = DataController.getPlayerParty()[i];
			
			battleMembers[i].GetComponent<Battler>().partyID = i+1;
			
			battleMembers[i].transform.position = playerPositions[DataController.getPartySize(), i];
			
			battleMembers[i].GetComponent<Battler>().battlerID = i;
			
			DisplayPlayerStats(i + 1);
		}
		
		if(DataController.getPartySize() == 1)
		{
			// With a one-member party the second status panel is destroyed, so the Char2 UI
			// objects can no longer be found.
			Destroy(GameObject.Find("Char2BG").gameObject);
		}
		
		// Display enemy members
		currentBattle = DataController.getCurrentBattle();
		
		// These fields are static, so they are reset for each battle to drop the previous battle's
		// values.
		enemyBattleMembers = new int[MAX_BATTLE_MEMBERS];
		numEnemyBattleMembers = 0;
		previousPlayerAttacker = 0;
		// i runs over battleMembers slots starting at the party size, and enemyIndex is the same
		// position counted from 0 within the battle's enemy list. With 2 party members and 3
		// enemies, i runs from 2 to 4 and enemyIndex from 0 to 2.
		for(int i = numBattleMembers; i < numBattleMembers + DataController.getBattleList()[currentBattle].GetNumEnemies(); i++)
		{
			int enemyIndex = i - numBattleMembers;
			
			// Each entry here equals its own position, since enemyIndex counts up together with
			// numEnemyBattleMembers.
			enemyBattleMembers[numEnemyBattleMembers] = enemyIndex;
			numEnemyBattleMembers++;
			
			// Enemy prefabs are loaded as Enemy_ plus the full character name. characterID below
			// is the enemy's index in DataController's enemy list, not its position in this
			// battle.
			battleMembers[i] = Instantiate(Resources.Load("Enemy_" + DataController.getEnemyList()[DataController.getBattleList()[currentBattle].GetEnemyList()[enemyIndex]].GetCharacterName())) as GameObject;
			
			DataController.getEnemyList()[DataController.getBattleList()[currentBattle].GetEnemyList()[enemyIndex]].ResetCharacter();
			
			battleMembers[i].GetComponent<Battler>().characterID = DataController.getBattleList()[currentBattle].GetEnemyList()[enemyIndex];
			
			// Unity names instantiated objects with a (Clone) suffix, so this matches one enemy
			// prefab and gives it a fixed spot instead of a table position.
			if(battleMembers[i].GetComponent<Battler>().name.Equals("Enemy_Gadremus(Clone)"))
			{
				battleMembers[i].transform.position = new Vector3(-0.83f, 1.82f, 0f);
			}
			else
			{
				battleMembers[i].transform.position = enemyPositions[DataController.getBattleList()[currentBattle].GetNumEnemies(), enemyIndex];
			}
			
			battleMembers[i].GetComponent<Battler>().battlerID = i;
		}
		
		// Only now does numBattleMembers include enemies; the loop above needed the party-only
		// value as its start index.
		numBattleMembers += DataController.getBattleList()[currentBattle].GetNumEnemies();
		
		// Starts the first turn at once rather than through WaitAndContinueBattle.
		ContinueBattle();
	}
	
	/// <summary>
	/// Maps a position in the current battle's enemy list, as stored in enemyBattleMembers, to the
	/// enemy's index in DataController's enemy list. The parameter hides the static battlerID
	/// field.
	/// </summary>
	public static int GetEnemyID(int battlerID)
	{
		return DataController.getBattleList()[currentBattle].GetEnemyList()[battlerID];
	}
	
	/// <summary>
	/// pID is the 1-based party slot; it selects both the Char&lt;pID&gt; UI objects and party
	/// entry pID-1.
	/// </summary>
	private static void DisplayPlayerStats(int pID)
	{
		GameObject.Find("Char" + pID +"NameText").GetComponent<Text>().text = DataController.getCharacterList()[DataController.getPlayerParty()[pID-1]].GetCharacterName();
		
		UpdateHealthBar(pID);
		UpdateMagicBar(pID);
	}
	
	private static void UpdateHealthBar(int pID)
	{
		int playerHP = DataController.getCharacterList()[DataController.getPlayerParty()[pID-1]].GetCharacterHP();
		int playerMaxHP = DataController.getCharacterList()[DataController.getPlayerParty()[pID-1]].GetInitialHP();
		
		// Negative HP is shown as 0, so neither the text nor the bar scale goes below zero.
		if(playerHP < 0)
		{
			playerHP = 0;
		}
		
		GameObject.Find("Char" + pID +"HealthText").GetComponent<Text>().text = playerHP + " / " + playerMaxHP;
		// The bar shrinks horizontally to the HP fraction: 30 of 120 HP shows "30 / 120" and an x
		// scale of 0.25.
		GameObject.Find("Char" + pID +"HealthBar").transform.localScale = new Vector3((float)playerHP / (float)playerMaxHP, 1f, 1f);
	}
	
	/// <summary>
	/// Works like UpdateHealthBar but for MP, with no clamping below zero.
	/// </summary>
	private static void UpdateMagicBar(int pID)
	{
		int playerMP = DataController.getCharacterList()[DataController.getPlayerParty()[pID-1]].GetCharacterMP();
		int playerMaxMP = DataController.getCharacterList()[DataController.getPlayerParty()[pID-1]].GetInitialMP();
		
		GameObject.Find("Char" + pID +"MagicText").GetComponent<Text>().text = playerMP + " / " + playerMaxMP;
		GameObject.Find("Char" + pID +"MagicBar").transform.localScale = new Vector3((float)playerMP / (float)playerMaxMP, 1f, 1f);
	}
	
	/// <summary>
	/// Runs ContinueBattle after a short pause. Because it is a static coroutine, it has to be
	/// started through StartCoroutine on some MonoBehaviour.
	/// </summary>
	public static IEnumerator WaitAndContinueBattle()
	{
		yield return new WaitForSeconds(DEFAULT_FADE_TIME);
		
		ContinueBattle();
	}
	
	/// <summary>
	/// Entry point of the turn loop, called from Start, CloseMessage and WaitAndContinueBattle.
	/// Each call either finishes the battle or starts one living battler's turn, skipping dead
	/// battlers by calling itself again. So a call ends with the battle closed, an enemy deciding,
	/// or the party menu open.
	/// </summary>
	public static void ContinueBattle()
	{
		if(IsBattleOver())
		{
			// The battle is marked over and the camera recentred for both victory and defeat.
			DataController.getBattleList()[currentBattle].isOver = true;
			
			ChangeCameraTarget(new Vector3(0f, 0f, -10f));
			
			if(playerWon)
			{
				// Set flag on victory
				if(DataController.getBattleList()[currentBattle].GetOnVictoryFlag() != 0)
				{
					// A flag value of 0 means the battle sets no flag on victory.
					DataController.setGameFlag(DataController.getBattleList()[currentBattle].GetOnVictoryFlag(), true);
				}
				
				// Increase player experience
				for(int i = 0; i < DataController.getPartySize(); i++)
				{
					// Remember skill points before the reward
					int skillPoints = DataController.getCharacterList()[DataController.getPlayerParty()[i]].GetActualPoints();
					
					// Points are read before and after the award, so the skill-point message
					// appears only when AddSkillPoints raised GetActualPoints. It shows the
					// difference: 3 before and 4 after shows +1.
					DataController.getCharacterList()[DataController.getPlayerParty()[i]].AddSkillPoints(DataController.getBattleList()[currentBattle].GetSkillPoints());
					
					// The experience message appears for every party slot, including members who
					// fell.
					GameObject.Find("Char" + (i+1) + "ExperienceText").GetComponent<ScreenText>().FadeIn(DEFAULT_FADE_TIME, "+" + DataController.getBattleList()[currentBattle].GetSkillPoints() + " Experience!");
					
					if(DataController.getCharacterList()[DataController.getPlayerParty()[i]].GetActualPoints() > skillPoints)
					{
						GameObject.Find("Char" + (i+1) + "SkillPoints").GetComponent<ScreenText>().FadeIn(DEFAULT_FADE_TIME, "+" + (DataController.getCharacterList()[DataController.getPlayerParty()[i]].GetActualPoints() - skillPoints) + " Skill Point!");
					}
				}
				
				// Victory
				GameObject.Find("Camera").GetComponent<CameraFollow>().EndBattle(true);
			}
			else
			{
				// Defeat
				GameObject.Find("Camera").GetComponent<CameraFollow>().EndBattle(false);
			}
		}
		else
		{
			// Next battler is;
			battlerID = GetNextBattler();
			
			Debug.Log("The battler ID is " + battlerID);
			
			// Check to see what game object is next
			if(battleMembers[battlerID].GetComponent<Battler>().isEnemy)
			{
				// Enemy turns recentre the camera on the origin.
				ChangeCameraTarget(new Vector3(0f, 0f, -10f));
				
				// Check to see if character is there
				if(DataController.getEnemyList()[battleMembers[battlerID].GetComponent<Battler>().characterID].IsDead())
				{
					// A dead battler's turn is skipped by moving on to the next one; IsBattleOver
					// has just found living battlers on both sides.
					ContinueBattle();
				}
				else
				{
					Debug.Log("Enemy is deciding its next action!");
					
					playersTurn = false;
					// Control passes to the enemy's Battler. The loop resumes only when
					// ContinueBattle or WaitAndContinueBattle is called again.
					battleMembers[battlerID].GetComponent<Battler>().DecideAction();
				}
			}
			else
			{
				// Check to see if character is there
				if(DataController.getCharacterList()[battleMembers[battlerID].GetComponent<Battler>().characterID].IsDead())
				{
					// Dead party members are looked up in the character list and enemies above in
					// the enemy list, because characterID indexes a different list for each side.
					ContinueBattle();
				}
				else
				{
					// The camera follows the acting party member while the menu is up.
					ChangeCameraTarget(battleMembers[battlerID].transform);
					
					ShowPlayerMenu();
				}
			}
		}
	}
	
	/// <summary>
	/// Builds the four-slot attack menu for the battler at battlerID. Attack i uses the UI objects
	/// Attack(i+1)Icon, Btn_Attack(i+1) and Attack(i+1)Text, and attackEnabled[i] records whether
	/// it can be picked. attackEnabled has four entries, matching the four menu slots.
	/// </summary>
	public static void ShowPlayerMenu()
	{
		SetPlayersTurn();
		
		// Get number of attacks for this character
		CharacterAttack[] charAttacks = DataController.getCharacterList()[battleMembers[battlerID].GetComponent<Battler>().characterID].GetCharacterAttacks();
		// MP is read once, so every slot is checked against the same value.
		int charMP = DataController.getCharacterList()[battleMembers[battlerID].GetComponent<Battler>().characterID].GetCharacterMP();
		
		// All four slots start disabled, so slots beyond the character's attack count stay
		// disabled.
		attackEnabled[0] = false;
		attackEnabled[1] = false;
		attackEnabled[2] = false;
		attackEnabled[3] = false;
		
		for(int i = 0; i < charAttacks.Length; i++)
		{
			// A flag value of 0 means the attack has no unlock requirement.
			if(charAttacks[i].GetAttackFlag() != 0)
			{
				// If an attack requires flag, check that it's increased before showing it
				if(!DataController.getGameFlag(charAttacks[i].GetAttackFlag()))
				{
					// A locked attack is neither enabled nor faded in, so its slot is left as it
					// was.
					attackEnabled[i] = false;
					continue;
				}
				
			}
			
			// Make sure character has enough MP to use attack
			if(charMP < charAttacks[i].GetAttackMPCost())
			{
				// An attack the battler has too little MP for is still shown, with 0.25 passed as
				// an extra argument to the icon fade, but left disabled. With 5 MP and a cost of
				// 8, for example, it appears but cannot be picked.
				attackEnabled[i] = false;
				
				GameObject.Find("Attack" + (i+1) + "Icon").GetComponent<ScreenRawImage>().FadeIn(DEFAULT_FADE_TIME, "gui/" + charAttacks[i].GetSkillIcon(), 0.25f);
				GameObject.Find("Btn_Attack" + (i+1)).GetComponent<ScreenBackground>().FadeIn(DEFAULT_FADE_TIME);
				GameObject.Find("Attack" + (i+1) + "Text").GetComponent<ScreenText>().FadeIn(DEFAULT_FADE_TIME, charAttacks[i].GetAttackName());
				
				continue;
			}
			
			attackEnabled[i] = true;
			
			GameObject.Find("Attack" + (i+1) + "Icon").GetComponent<ScreenRawImage>().FadeIn(DEFAULT_FADE_TIME, "gui/" + charAttacks[i].GetSkillIcon());
			GameObject.Find("Btn_Attack" + (i+1)).GetComponent<ScreenBackground>().FadeIn(DEFAULT_FADE_TIME);
			GameObject.Find("Attack" + (i+1) + "Text").GetComponent<ScreenText>().FadeIn(DEFAULT_FADE_TIME, charAttacks[i].GetAttackName());
		}
		
		GameObject.Find("BattleUI").GetComponent<ScreenBackground>().FadeIn(DEFAULT_FADE_TIME);
		
		GameObject.Find("BattlerName").GetComponent<ScreenText>().FadeIn(DEFAULT_FADE_TIME, DataController.getCharacterList()[battleMembers[battlerID].GetComponent<Battler>().characterID].GetCharacterShortName());
		GameObject.Find("BattlerPortrait").GetComponent<ScreenRawImage>().FadeIn(DEFAULT_FADE_TIME, "portrait/" + DataController.getCharacterList()[battleMembers[battlerID].GetComponent<Battler>().characterID].GetCharacterPortrait());
	}
	
	/// <summary>
	/// Runs once an attack is picked. It fades out the three buttons other than attackID, so only
	/// the chosen one stays visible during target selection: attackID 2 hides slots 4, 3 and 1. Any
	/// value outside 1 to 4 hides nothing.
	/// </summary>
	private static void HidePlayerMenuPartial(int attackID)
	{
		if(attackID == ATTACK_ONE || attackID == ATTACK_TWO || attackID == ATTACK_THREE)
		{
			GameObject.Find("Btn_Attack4").GetComponent<ScreenBackground>().FadeOut(DEFAULT_FADE_TIME);
			GameObject.Find("Attack4Text").GetComponent<ScreenText>().FadeOut(DEFAULT_FADE_TIME);
            GameObject.Find("Attack4Icon").GetComponent<ScreenRawImage>().FadeOut(DEFAULT_FADE_TIME);
		}
		if(attackID == ATTACK_ONE || attackID == ATTACK_TWO || attackID == ATTACK_FOUR)
		{
			GameObject.Find("Btn_Attack3").GetComponent<ScreenBackground>().FadeOut(DEFAULT_FADE_TIME);
			GameObject.Find("Attack3Text").GetComponent<ScreenText>().FadeOut(DEFAULT_FADE_TIME);
            GameObject.Find("Attack3Icon").GetComponent<ScreenRawImage>().FadeOut(DEFAULT_FADE_TIME);
        }
		if(attackID == ATTACK_ONE || attackID == ATTACK_THREE || attackID == ATTACK_FOUR)
		{
			GameObject.Find("Btn_Attack2").GetComponent<ScreenBackground>().FadeOut(DEFAULT_FADE_TIME);
			GameObject.Find("Attack2Text").GetComponent<ScreenText>().FadeOut(DEFAULT_FADE_TIME);
            GameObject.Find("Attack2Icon").GetComponent<ScreenRawImage>().FadeOut(DEFAULT_FADE_TIME);
        }
		if(attackID == ATTACK_TWO || attackID == ATTACK_THREE || attackID == ATTACK_FOUR)
		{
			GameObject.Find("Btn_Attack1").GetComponent<ScreenBackground>().FadeOut(DEFAULT_FADE_TIME);
			GameObject.Find("Attack1Text").GetComponent<ScreenText>().FadeOut(DEFAULT_FADE_TIME);
            GameObject.Find("Attack1Icon").GetComponent<ScreenRawImage>().FadeOut(DEFAULT_FADE_TIME);
        }
	}
	
	/// <summary>
	/// Fades out the whole attack menu, including the slot left visible by HidePlayerMenuPartial.
	/// </summary>
	private static void HidePlayerMenu()
	{
		GameObject.Find("BattleUI").GetComponent<ScreenBackground>().FadeOut(DEFAULT_FADE_TIME);
		
		GameObject.Find("Btn_Attack1").GetComponent<ScreenBackground>().FadeOut(DEFAULT_FADE_TIME);
		GameObject.Find("Btn_Attack2").GetComponent<ScreenBackground>().FadeOut(DEFAULT_FADE_TIME);
		GameObject.Find("Btn_Attack3").GetComponent<ScreenBackground>().FadeOut(DEFAULT_FADE_TIME);
		GameObject.Find("Btn_Attack4").GetComponent<ScreenBackground>().FadeOut(DEFAULT_FADE_TIME);
		GameObject.Find("Attack1Text").GetComponent<ScreenText>().FadeOut(DEFAULT_FADE_TIME);
		GameObject.Find("Attack2Text").GetComponent<ScreenText>().FadeOut(DEFAULT_FADE_TIME);
		GameObject.Find("Attack3Text").GetComponent<ScreenText>().FadeOut(DEFAULT_FADE_TIME);
		GameObject.Find("Attack4Text").GetComponent<ScreenText>().FadeOut(DEFAULT_FADE_TIME);
        GameObject.Find("Attack1Icon").GetComponent<ScreenRawImage>().FadeOut(DEFAULT_FADE_TIME);
        GameObject.Find("Attack2Icon").GetComponent<ScreenRawImage>().FadeOut(DEFAULT_FADE_TIME);
        GameObject.Find("Attack3Icon").GetComponent<ScreenRawImage>().FadeOut(DEFAULT_FADE_TIME);
        GameObject.Find("Attack4Icon").GetComponent<ScreenRawImage>().FadeOut(DEFAULT_FADE_TIME);
        GameObject.Find("BattlerName").GetComponent<ScreenText>().FadeOut(DEFAULT_FADE_TIME);
		GameObject.Find("BattlerPortrait").GetComponent<ScreenRawImage>().FadeOut(DEFAULT_FADE_TIME);
	}
	
	private static void SetPlayersTurn()
	{
		playersTurn = true;
	}
	
	/// <summary>
	/// Scans every battler for at least one living member on each side. It returns true when only
	/// one side has survivors and records in playerWon whether that side is the party; while both
	/// sides have survivors it returns false.
	/// </summary>
	private static bool IsBattleOver()
	{
		bool activeEnemies = false;
		bool activePlayers = false;
		
		for(int i = 0; i < numBattleMembers; i++)
		{
			// Death state is held in DataController and looked up through characterID, in the
			// enemy list or the character list depending on isEnemy.
			if(battleMembers[i].GetComponent<Battler>().isEnemy && !DataController.getEnemyList()[battleMembers[i].GetComponent<Battler>().characterID].IsDead())
			{
				activeEnemies = true;
			}	
			else if(!battleMembers[i].GetComponent<Battler>().isEnemy && !DataController.getCharacterList()[battleMembers[i].GetComponent<Battler>().characterID].IsDead())
			{
				activePlayers = true;
			}
		}
		
		if(activePlayers && !activeEnemies)
		{
			playerWon = true;
			
			return true;
		}
		else if(activeEnemies && !activePlayers)
		{
			playerWon = false;
			
			return true;
		}
		else
		{
			return false;
		}
	}
	
	/// <summary>
	/// Advances currentTurn round-robin over all battlers and returns it as a battleMembers index.
	/// With 2 party members and 3 enemies there are 5 battlers, so turn 4 advances to 5 and wraps
	/// to 0. Dead battlers are not skipped here; ContinueBattle skips them.
	/// </summary>
	private static int GetNextBattler()
	{
		// Repeats the current battler once without touching currentTurn, so the rotation then
		// resumes where it was.
		if(nextBattlerSame)
		{
			nextBattlerSame = false;
			
			return battlerID;
		}
		
		currentTurn++;
		
		if(currentTurn >= numBattleMembers)
		{
			currentTurn = 0;
		}
		
		// With playerPriority set, reaching an enemy slot jumps back to party slot 0; with
		// enemyPriority set, reaching a party slot jumps to slot partySize, the first enemy. Each
		// flag is cleared after one jump. With playerPriority set in Start and a party of 2, the
		// order is 0, 1, then back to 0 and 1, and only then the enemies.
		if(battleMembers[currentTurn].GetComponent<Battler>().isEnemy && playerPriority)
		{
			currentTurn = 0;
			
			playerPriority = false;
		}
		else if(!battleMembers[currentTurn].GetComponent<Battler>().isEnemy && enemyPriority)
		{
			currentTurn = DataController.getPartySize();
			
			enemyPriority = false;
		}
		
		return currentTurn;
	}
	
	/// <summary>
	/// Applies the current attack from battlerID to targetID. The attacker's side gives the
	/// numbers: a party member's 1-based selectedAttack from the character list, or an enemy's
	/// enemyDamageAmount, enemyDamageSound and enemyBattleEffect. The target's side picks the
	/// branch. Enemies may be immune, made unstable, healed by their own element or damaged. Party
	/// members are healed or take reduced damage. Nothing here advances the turn.
	/// </summary>
	public static void DamageTarget()
	{
		if(battleMembers[targetID].GetComponent<Battler>().isEnemy)
		{
			// Damage enemy target
			int damageGiven = 0;
			
			if(!battleMembers[battlerID].GetComponent<Battler>().isEnemy)
			{
				// Player attacks enemy
				PlayBattleEffect(battleMembers[targetID].transform.position, DataController.getCharacterList()[battleMembers[battlerID].GetComponent<Battler>().characterID].GetCharacterAttacks()[selectedAttack-1].GetBattleEffect());
				
				damageGiven = DataController.getCharacterList()[battleMembers[battlerID].GetComponent<Battler>().characterID].GetCharacterAttacks()[selectedAttack-1].GetAttackDamage();
				SoundController.PlaySound(DataController.getCharacterList()[battleMembers[battlerID].GetComponent<Battler>().characterID].GetCharacterAttacks()[selectedAttack-1].GetDamageSound());
				
				int charMPCost = DataController.getCharacterList()[battleMembers[battlerID].GetComponent<Battler>().characterID].GetCharacterAttacks()[selectedAttack-1].GetAttackMPCost();
				int charMPGain = DataController.getCharacterList()[battleMembers[battlerID].GetComponent<Battler>().characterID].GetCharacterAttacks()[selectedAttack-1].GetAttackMPGain();
				
				// Remove MP from attack
				DataController.getCharacterList()[battleMembers[battlerID].GetComponent<Battler>().characterID].UseMP(charMPCost);
				// The MP cost is taken first and the gain added after, then the bar is refreshed
				// through the attacker's 1-based partyID.
				DataController.getCharacterList()[battleMembers[battlerID].GetComponent<Battler>().characterID].RestoreMP(charMPGain);
				
				// Update magic bar
				UpdateMagicBar(battleMembers[battlerID].GetComponent<Battler>().partyID);
			}
			else
			{
				// Enemy attacks enemy (haha, poor guy, gets into a fight with himself)
				SoundController.PlaySound(enemyDamageSound);
				PlayBattleEffect(battleMembers[targetID].transform.position, enemyBattleEffect);
				
				damageGiven = enemyDamageAmount;
			}
			
			// A target with doGetHurt false takes 0 damage. This also blocks the instability and
			// same-element heal below, since both require doGetHurt.
			if(!battleMembers[targetID].GetComponent<Battler>().doGetHurt)
			{
				damageGiven = 0;
			}
			else
			{
				// Should we make the enemy unstable?
				if(!battleMembers[battlerID].GetComponent<Battler>().isEnemy && DataController.getCharacterList()[battleMembers[battlerID].GetComponent<Battler>().characterID].GetCharacterAttacks()[selectedAttack-1].GetAttackElement() == ElementEnum.ALIEN 
				   && !battleMembers[targetID].GetComponent<Battler>().isUnstable && DataController.getEnemyList()[battleMembers[targetID].GetComponent<Battler>().characterID].AffectUnstableAlien())
				{
					// A party member's ALIEN-element attack marks an enemy that is not yet
					// unstable as unstable when that enemy's AffectUnstableAlien returns true.
					battleMembers[targetID].GetComponent<Battler>().isUnstable = true;
				}
			}
			
			// Check whether the enemy heals from this attack, rather than damages
			// Check if player attacks (not enemy) and if attack has element
			if(!battleMembers[battlerID].GetComponent<Battler>().isEnemy && DataController.getCharacterList()[battleMembers[battlerID].GetComponent<Battler>().characterID].GetCharacterAttacks()[selectedAttack-1].GetAttackElement() != ElementEnum.NONE
				// Check if the enemy uses the same element
				&& DataController.getEnemyList()[battleMembers[targetID].GetComponent<Battler>().characterID].GetElement() == DataController.getCharacterList()[battleMembers[battlerID].GetComponent<Battler>().characterID].GetCharacterAttacks()[selectedAttack-1].GetAttackElement()
				// Check if player damage is occuring, opposed to player healing
				&& battleMembers[targetID].GetComponent<Battler>().doGetHurt)
			{
				// A hit in the enemy's own element heals it by a quarter of the damage, using
				// integer division: a 30-damage attack heals 7. The number flashes as a heal
				// (false) rather than as damage.
				damageGiven = damageGiven / 4;
				
				battleMembers[targetID].GetComponent<Battler>().wasHealed = true;
				DataController.getEnemyList()[battleMembers[targetID].GetComponent<Battler>().characterID].HealCharacter(damageGiven);
				
				GameObject.Find("Enemy_" + DataController.getEnemyList()[battleMembers[targetID].GetComponent<Battler>().characterID].GetCharacterName() + "_HP").GetComponent<BattlerText>().FlashText(damageGiven.ToString(), false);
			}
			else
			{
				// Unstable Alien: Increase damage by several multipliers
				if(!battleMembers[battlerID].GetComponent<Battler>().isEnemy && battleMembers[targetID].GetComponent<Battler>().isUnstable)
				{
					// A party member's hit on an unstable enemy does five times the damage, and
					// the flag is cleared so the bonus applies once. This check comes after the
					// one above, so the hit that just set isUnstable is itself multiplied unless
					// the same-element heal took it: 12 damage becomes 60.
					damageGiven = damageGiven * 5;
					
					battleMembers[targetID].GetComponent<Battler>().isUnstable = false;	// Reset alien
				}
				
				// The damage number is flashed before it is applied; the HP text object is found
				// by the enemy's name.
				GameObject.Find("Enemy_" + DataController.getEnemyList()[battleMembers[targetID].GetComponent<Battler>().characterID].GetCharacterName() + "_HP").GetComponent<BattlerText>().FlashText(damageGiven.ToString(), true);
				
				// The bool from DamageCharacter picks the reaction: true plays the death animation
				// and sound, false the hurt animation.
				if(DataController.getEnemyList()[battleMembers[targetID].GetComponent<Battler>().characterID].DamageCharacter(damageGiven))
				{
					battleMembers[targetID].GetComponent<Battler>().Die();
					
					SoundController.PlaySound(DataController.getEnemyList()[battleMembers[targetID].GetComponent<Battler>().characterID].GetDeathSound());
					
					Debug.Log("Target died!");
				}
				else
				{
					battleMembers[targetID].GetComponent<Battler>().GetDamaged();
				}
			}
		}
		else
		{
			// Check to see if attack is healing
			if(!battleMembers[battlerID].GetComponent<Battler>().isEnemy && DataController.getCharacterList()[battleMembers[battlerID].GetComponent<Battler>().characterID].GetCharacterAttacks()[selectedAttack-1].GetAttackType() == CharacterAttack.ATTACK_TYPE_HEAL_ALLIES)
			{
				// A party target is healed only when a party member used an
				// ATTACK_TYPE_HEAL_ALLIES attack. The heal amount is the attack's damage value,
				// and only the MP cost is charged, with no MP gain.
				SoundController.PlaySound(DataController.getCharacterList()[battleMembers[battlerID].GetComponent<Battler>().characterID].GetCharacterAttacks()[selectedAttack-1].GetDamageSound());
				PlayBattleEffect(battleMembers[targetID].transform.position, DataController.getCharacterList()[battleMembers[battlerID].GetComponent<Battler>().characterID].GetCharacterAttacks()[selectedAttack-1].GetBattleEffect());
				
				GameObject.Find("Battler_" + DataController.getCharacterList()[battleMembers[targetID].GetComponent<Battler>().characterID].GetCharacterShortName() + "_HP").GetComponent<BattlerText>().FlashText(DataController.getCharacterList()[battleMembers[battlerID].GetComponent<Battler>().characterID].GetCharacterAttacks()[selectedAttack-1].GetAttackDamage().ToString(), false);
				DataController.getCharacterList()[battleMembers[targetID].GetComponent<Battler>().characterID].HealCharacter(DataController.getCharacterList()[battleMembers[battlerID].GetComponent<Battler>().characterID].GetCharacterAttacks()[selectedAttack-1].GetAttackDamage());
			
				int charMPCost = DataController.getCharacterList()[battleMembers[battlerID].GetComponent<Battler>().characterID].GetCharacterAttacks()[selectedAttack-1].GetAttackMPCost();
				
				// Remove MP from attack
				DataController.getCharacterList()[battleMembers[battlerID].GetComponent<Battler>().characterID].UseMP(charMPCost);
				
				// Update magic bar
				UpdateMagicBar(battleMembers[battlerID].GetComponent<Battler>().partyID);
			}
			else
			{
				// Damage player target
				SoundController.PlaySound(enemyDamageSound);
				PlayBattleEffect(battleMembers[targetID].transform.position, enemyBattleEffect);
				
				// Every other hit on a party member takes its numbers from the enemy attack
				// fields, whoever the attacker is.
				int damageGiven = enemyDamageAmount;
			
				// Damage reduction from improvement abilities
				if(DataController.getCharacterList()[battleMembers[targetID].GetComponent<Battler>().characterID].GetCharacterAttacks() != null)
				{
					// Each of the target's own attacks with improvement type 2 reduces the damage
					// in turn. Its fraction is 0.04 times the sum of 1 up to its skill points: 2
					// points give 0.04 + 0.08 = 0.12, so 40 damage loses ceil(4.8) = 5 and becomes
					// 35. Several such abilities apply one after another to the already reduced
					// value.
					for(int i = 0; i < DataController.getCharacterList()[battleMembers[targetID].GetComponent<Battler>().characterID].GetCharacterAttacks().Length; i++)
					{
						//do nothing if this attack isn't an improvement ability
						if(DataController.getCharacterList()[battleMembers[targetID].GetComponent<Battler>().characterID].GetCharacterAttacks()[i].GetImprovementType() == 2)
						{
							// Calculate percentage to reduce damage by
							float damageModifierDesired = 0f;
							for(int j = 1; j <= DataController.getCharacterList()[battleMembers[targetID].GetComponent<Battler>().characterID].GetCharacterAttacks()[i].GetSkillPoints(); j++)
							{
								damageModifierDesired += (0.04f * j);	//change this f to increase damage modifier
							}
							
							// Reduce damage percent
							damageGiven -= Mathf.CeilToInt(damageGiven * damageModifierDesired);
						}
					}
				}
			
				// The number shown is the damage after reduction.
				GameObject.Find("Battler_" + DataController.getCharacterList()[battleMembers[targetID].GetComponent<Battler>().characterID].GetCharacterShortName() + "_HP").GetComponent<BattlerText>().FlashText(damageGiven.ToString(), true);
			
				if(DataController.getCharacterList()[battleMembers[targetID].GetComponent<Battler>().characterID].DamageCharacter(damageGiven))
				{
					battleMembers[targetID].GetComponent<Battler>().Die();
					
					Debug.Log("Target died!");
				}
				else
				{
					battleMembers[targetID].GetComponent<Battler>().GetDamaged();
				}
			}
			
			// Runs after either heal or damage, so the target's HP bar shows the new HP; partyID
			// picks its Char panel.
			UpdateHealthBar(battleMembers[targetID].GetComponent<Battler>().partyID);
		}
	}
	
	/// <summary>
	/// Spawns a new BattleEffect prefab for each hit. A Vector3 passed to this Vector2 parameter
	/// loses its z value.
	/// </summary>
	private static void PlayBattleEffect(Vector2 newPosition, int animationID)
	{
		GameObject battleEffectObj = Instantiate(Resources.Load("BattleEffect")) as GameObject;
		battleEffectObj.GetComponent<BattleEffect>().PlayEffect(newPosition, animationID);
	}
	
	/// <summary>
	/// Runs once a target has been picked for the attack chosen in PlayerAttack. pEnemyID is
	/// matched against Battler.enemyID for damaging attacks and against the characterID of party
	/// battlers for healing ones; the last match becomes targetID, and without a match targetID
	/// keeps its earlier value. It then closes the menu, aims the camera at the target and starts
	/// the battler's attack.
	/// </summary>
	public static void SetTargetIDFromEnemyID(int pEnemyID)
	{
		HidePlayerMenu();
		
		selectingTarget = false;
		
		// The attack type is the same on every pass; only damaging attacks record battlerID as
		// previousPlayerAttacker.
		for(int i = 0; i < numBattleMembers; i++)
		{
			// Set targetID
			if(DataController.getCharacterList()[battleMembers[battlerID].GetComponent<Battler>().characterID].GetCharacterAttacks()[selectedAttack-1].GetAttackType() == CharacterAttack.ATTACK_TYPE_DAMAGE_ENEMIES)
			{
				// Selected player is attacking
				previousPlayerAttacker = battlerID;
				
				if(battleMembers[i].GetComponent<Battler>().isEnemy && battleMembers[i].GetComponent<Battler>().enemyID == pEnemyID)
				{
					targetID = i;
				}
			}
			else if(DataController.getCharacterList()[battleMembers[battlerID].GetComponent<Battler>().characterID].GetCharacterAttacks()[selectedAttack-1].GetAttackType() == CharacterAttack.ATTACK_TYPE_HEAL_ALLIES && !battleMembers[i].GetComponent<Battler>().isEnemy && battleMembers[i].GetComponent<Battler>().characterID == pEnemyID)
			{
				// Player is healing
				targetID = i;
			}
		}
		
		ChangeCameraTarget(battleMembers[targetID].transform);
		
		battleMembers[battlerID].GetComponent<Battler>().DoAttack(selectedAttack);
	}
	
	public static void SetTargetID(int pTargetID)
	{
		targetID = pTargetID;
	}
	
	/// <summary>
	/// Targets the last party member who used a damaging attack. Start resets this to 0, the first
	/// party slot, so it points at a valid slot before anyone has attacked.
	/// </summary>
	public static void SetTargetPreviousPlayerAttacker()
	{
		SetTargetID(previousPlayerAttacker);
	}
	
	public static bool IsPlayersTurn()
	{
		return playersTurn;
	}
	
	public static bool IsSelectingTarget()
	{
		return selectingTarget;
	}
	
	/// <summary>
	/// Runs when attack slot attackID (1-based) is picked from the menu. Damaging attacks aim the
	/// camera at the single-enemy spot enemyPositions[1,0], and healing ones at
	/// playerPositions[1,0]. It then switches to target selection and leaves only the chosen button
	/// visible; SetTargetIDFromEnemyID sets the target later.
	/// </summary>
	public static void PlayerAttack(int attackID)
	{
		playersTurn = false;
		selectedAttack = attackID;
		
		if(DataController.getCharacterList()[battleMembers[battlerID].GetComponent<Battler>().characterID].GetCharacterAttacks()[selectedAttack-1].GetAttackType() == CharacterAttack.ATTACK_TYPE_DAMAGE_ENEMIES)
		{
			ChangeCameraTarget(enemyPositions[1, 0]);
			targetPlayer = false;
		}
		else if(DataController.getCharacterList()[battleMembers[battlerID].GetComponent<Battler>().characterID].GetCharacterAttacks()[selectedAttack-1].GetAttackType() == CharacterAttack.ATTACK_TYPE_HEAL_ALLIES)
		{
			ChangeCameraTarget(playerPositions[1, 0]);
			targetPlayer = true;
		}
		
		selectingTarget = true;
		
		HidePlayerMenuPartial(attackID);
	}
	
	/// <summary>
	/// Follows a moving object: the fixed point is zeroed and the transform set.
	/// </summary>
	public static void ChangeCameraTarget(Transform target)
	{
		GameObject.Find("Camera").GetComponent<CameraFollow>().targetVector3 = Vector3.zero;
		GameObject.Find("Camera").GetComponent<CameraFollow>().target = target;
	}
	
	/// <summary>
	/// Holds a fixed point: the transform is cleared and the vector set. Each overload clears the
	/// field the other one sets.
	/// </summary>
	public static void ChangeCameraTarget(Vector3 targetVector3)
	{
		GameObject.Find("Camera").GetComponent<CameraFollow>().target = null;
		GameObject.Find("Camera").GetComponent<CameraFollow>().targetVector3 = targetVector3;
	}
	
	// When you want to display a message from within your scene
	public static void DisplayMessage(MessageText messageText, float fadeSpeed = 0.1f)
	{
		// The submit button is shown by scaling it up to 100; CloseMessage hides it by scaling it
		// to 0.
		GameObject.Find("SubmitButtonNonMobile").transform.localScale = new Vector3(100f, 100f, 100f);
		
		// The text and the speaker name are resolved for DataController.langID.
		string messageTextString = messageText.GetText(DataController.langID);
		string messageSpeakerString = TextController.GetName(messageText.GetSpeaker(), DataController.langID);
		string messagePortraitString = messageText.GetPortrait();
		
		bool displayRight = true;
		
		// Lines spoken by NAME_MAIA get displayRight false; every other speaker gets true.
		if(messageText.GetSpeaker() == TextController.NAME_MAIA)
		{
			displayRight = false;
		}
		
		DisplayMessageContent(messageTextString, messageSpeakerString, messagePortraitString, fadeSpeed, displayRight);
	}
	
	// When you want to display a message from within your scene
	private static void DisplayMessageContent(string messageText, string messageSpeaker, string messagePortrait, float fadeSpeed, bool displayRight)
	{
		GameObject.Find("MESSAGE_MENU").GetComponent<ScreenBackground>().FadeIn(fadeSpeed);
		GameObject.Find("MessageText").GetComponent<ScreenText>().FadeIn(fadeSpeed, messageText);
		
		// The battle stays paused here; nothing resumes it until CloseMessage is called.
		waitingForSubmit = true;
	}
	
	/// <summary>
	/// Hides the message panel and submit button, clears waitingForSubmit and resumes the turn loop
	/// straight away through ContinueBattle.
	/// </summary>
	public static void CloseMessage()
	{
		GameObject.Find("SubmitButtonNonMobile").transform.localScale = new Vector3(0f, 0f, 0f);
		
		GameObject.Find("MESSAGE_MENU").GetComponent<ScreenBackground>().FadeOut(DEFAULT_FADE_TIME);
		GameObject.Find("MessageText").GetComponent<ScreenText>().FadeOut(DEFAULT_FADE_TIME);
		
		waitingForSubmit = false;
		
		ContinueBattle();
	}
}
