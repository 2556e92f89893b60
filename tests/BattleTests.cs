/*
 * Runs battles end to end through the Host. The constructor registers an effect prefab, the
 * battler prefabs (each with an HP text child), three battle maps built by BattleScene, and an
 * overworld map with one soldier. Run wraps Host.Step and, by counting each Animator's frames
 * while it attacks or is hurt, sends the clip events at fixed frames. UntilPlayersTurn,
 * TapInBattle and Attack are built on Run. Each test sets the static state of DataController and
 * BattleController (current battle, priorities, HP, party) before Host.LoadScene, because the
 * battle reads that state once the scene is built.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Encounters and battles. The host's part registers the battle maps and the battler prefabs with
/// their inspector values, and raises the clips' events: DamageTarget and AttackEnd in an attack,
/// DamageEnd after a hurt, EndAnimation of an effect.
/// </summary>
public class BattleTests : GameTest
{
	/// <summary>
	/// Counts frames per Animator while IsAttacking or IsHurt is set, and stores 0 on any other
	/// frame. A clip that starts after a quiet frame reads 1 on its first playing frame, so
	/// DamageTarget comes on its 20th frame and AttackEnd on its 40th.
	/// </summary>
	private readonly Dictionary<Animator, int> clipFrames = new Dictionary<Animator, int>();

	public BattleTests()
	{
		Host.Prefab("BattleEffect", typeof(Animator), typeof(Renderer), typeof(BattleEffect));
		// An enemyID of 0 leaves isEnemy false, which makes a party battler; the enemies get IDs 1
		// to 6.
		Prefab("Battler_Maia", typeof(Battler), 0);
		Prefab("Battler_Masaru", typeof(Battler), 0);
		Prefab("Enemy_GCASoldier", typeof(GCASoldierEnemy), 1);
		Prefab("Enemy_GCACaptain", typeof(GCACaptainEnemy), 2);
		Prefab("Enemy_Gadremus", typeof(GadremusEnemy), 3);
		Prefab("Enemy_GCASoldier2", typeof(BasicEnemy), 4);
		Prefab("Enemy_Robot1", typeof(Robot1Enemy), 5);
		Prefab("Enemy_Robot2", typeof(Robot1Enemy), 6);
		foreach (string map in new[] { "ExpCenter_Battle_1", "ExpCenter_Battle_Gadremus", "ExpCenter_Battle_TrainingCenter" })
			Host.RegisterScene(map, BattleScene);
		// The soldier stands 1.8 to the right of the player, who is at the origin; the first test
		// expects touching it to start battle 1.
		Host.RegisterScene("ExpCenter_2", () =>
		{
			Scenes.Map(typeof(CameraFollow));
			Scenes.Player(0, 0);
			NPCMovement soldier = Scenes.Body("Enemy_Soldier", "NPC", 1.8f, 0, typeof(NPCMovement)).GetComponent<NPCMovement>();
			soldier.enemyID = 1;
			soldier.moveType = 2;
		});
	}

	private static void Prefab(string path, Type behaviour, int enemyID)
	{
		GameObject prefab = Host.Prefab(path, typeof(Animator), typeof(Renderer), behaviour);
		prefab.GetComponent<Battler>().isEnemy = enemyID > 0;
		prefab.GetComponent<Battler>().enemyID = enemyID;
		// The parent is a prefab and not in the scene, so Host.Child keeps this HP text out of the
		// scene too; Instantiate then copies it along with the battler.
		Host.Child(prefab, path + "_HP", typeof(Text), typeof(BattlerText));
	}

	/// <summary>
	/// All three battle maps build this same layout, so they differ only by scene name.
	/// </summary>
	private static void BattleScene()
	{
		Scenes.Common();
		new GameObject("Camera", typeof(Camera), typeof(CameraFollow), typeof(BattleMenuController), typeof(BattleMenu));
		new GameObject("Battle", typeof(BattleController));
		Scenes.Ui("BattleUI", "BattlerName", "BattlerPortrait", "SelectArrow", "MESSAGE_MENU", "MessageText", "Char2BG");
		for (int i = 1; i <= 4; i++) Scenes.Ui("Btn_Attack" + i, "Attack" + i + "Icon", "Attack" + i + "Text");
		for (int i = 1; i <= 2; i++)
			Scenes.Ui("Char" + i + "NameText", "Char" + i + "HealthText", "Char" + i + "HealthBar", "Char" + i + "MagicText",
				"Char" + i + "MagicBar", "Char" + i + "ExperienceText", "Char" + i + "SkillPoints");
		new GameObject("SubmitButtonNonMobile", typeof(SubmitButtonNonMobile));
		new GameObject("EnemyLightFlash", typeof(Light), typeof(LightFlash));
	}

	/// <summary>Steps frames, raising the events that the battlers' and effects' clips would.</summary>
	private void Run(int frames)
	{
		for (int f = 0; f < frames; f++)
		{
			Host.Step();
			// An effect ends a frame after it shows; it is gone at the end of the next frame.
			GameObject effect = Find("BattleEffect(Clone)");
			if (effect != null) Host.Send(effect, "EndAnimation");
			// Before BattleController fills battleMembers, only the effect is handled.
			if (BattleController.battleMembers == null) continue;
			foreach (GameObject battler in BattleController.battleMembers)
			{
				if (battler == null) continue;
				Animator clip = battler.GetComponent<Animator>();
				bool playing = clip.GetBool("IsAttacking") || clip.GetBool("IsHurt");
				// Example: on a frame with neither bool set, 0 is stored; on the next frame, with
				// IsHurt set, the count is 0 + 1 = 1, and DamageEnd is sent when the count reaches
				// 20.
				int frame = playing && clipFrames.ContainsKey(clip) ? clipFrames[clip] + 1 : 0;
				clipFrames[clip] = frame;
				if (clip.GetBool("IsAttacking") && frame == 20) Host.Send(battler, "DamageTarget");
				if (clip.GetBool("IsAttacking") && frame == 40) Host.Send(battler, "AttackEnd");
				if (clip.GetBool("IsHurt") && frame == 20) Host.Send(battler, "DamageEnd");
			}
		}
	}

	private void UntilPlayersTurn()
	{
		// Waits up to 300 rounds of 10 frames, tapping Submit whenever a message waits for it, and
		// fails if the player's turn never comes. The 15 frames after that come before the
		// caller's first key.
		for (int i = 0; i < 300 && !BattleController.IsPlayersTurn(); i++)
		{
			if (BattleController.waitingForSubmit) TapInBattle("Submit");
			Run(10);
		}
		Assert.True(BattleController.IsPlayersTurn());
		Run(15);
	}

	private void TapInBattle(string button, float axis = 1f)
	{
		// Input.EndFrame clears pressed buttons at the end of each frame, so Update sees
		// GetButtonDown for this one stepped frame only; the release sets the axis back to 0.
		Host.Press(button, axis);
		Run(1);
		Host.Release(button);
		Run(15);
	}

	/// <summary>An attack by its arrow key, on the first living target.</summary>
	private void Attack(string axis, float value)
	{
		UntilPlayersTurn();
		TapInBattle(axis, value);
		TapInBattle("Submit");
		// The 60 frames cover the 40 counted frames of the attack clip, so the hit lands and the
		// attacker's turn ends before the next UntilPlayersTurn.
		Run(60);
	}

	private static GameCharacter Maia { get { return DataController.getCharacterList()[0]; } }

	[Fact]
	public void ASoldiersTouchStartsTheBattleAndVictoryGoesBackToTheMap()
	{
		DataController.setPlayerScene("ExpCenter_2");
		Maia.GetCharacterAttacks()[1].SetSkillPoints(2);
		Host.LoadScene("ExpCenter_2");
		Vector3 kept = Vector3.zero;
		// Records the player's position on each frame until the battle map loads, for the check
		// after the return.
		Assert.True(Host.StepUntil(() =>
		{
			if (Find("Player_Main") != null) kept = Find("Player_Main").transform.position;
			return Host.SceneName == "ExpCenter_Battle_1";
		}, 600));
		Assert.Contains("audio: sound/song_battle_start", trace);
		Assert.Equal(1, DataController.getCurrentBattle());
		Assert.True(DataController.playerVectorKnown);

		while (!DataController.getBattleList()[1].isOver) Attack("Vertical", 1);
		Assert.True(Host.StepUntil(() => Host.SceneName == "ExpCenter_2", 300));
		Assert.Contains("text Char1ExperienceText: +1 Experience!", trace);
		Assert.Contains("text Char1SkillPoints: +1 Skill Point!", trace);
		Assert.True(DataController.getGameFlag(DataController.FLAG_PROLOGUE_SOLDIER_ENCOUNTERED));
		Assert.Equal(1, Maia.GetSkillPoints());
		// The soldier hits for 20, less 12% from two points in Focus.
		Assert.True(Maia.GetCharacterHP() < 200 && (200 - Maia.GetCharacterHP()) % 17 == 0);
		// Destroyed objects are only marked at the end of a frame, so two frames pass before the
		// soldier is looked up.
		Run(2);
		Assert.Null(Find("Enemy_Soldier"));
		Assert.Equal(kept, Find("Player_Main").transform.position);
	}

	[Fact]
	public void ADefeatGoesBackToTheTitle()
	{
		// With 15 HP the first hit is meant to defeat her. The finally puts her back to 200 even
		// when an assertion fails.
		Maia.SetCharacterHP(15);
		try
		{
			DataController.setPlayerVector(new Vector3(3, 3, 0));
			DataController.setCurrentBattle(4);
			BattleController.enemyPriority = true;
			Host.LoadScene("ExpCenter_Battle_1");
			// Each round steps two frames, one in Run and one in StepUntil. Clip frames are
			// counted only in Run, so the clips take twice as many frames to end: up to 1200
			// frames in all.
			Assert.True(Host.StepUntil(() => { Run(1); return Host.SceneName == "menu_main"; }, 600));
			Assert.True(Maia.IsDead());
			Assert.False(DataController.playerVectorKnown);
		}
		finally
		{
			Maia.SetCharacterHP(200);
		}
	}

	[Fact]
	public void GadremusBreaksOutHealsFromAlienBlastsAndTakesTheUnstableFiveFoldHit()
	{
		GameCharacter gadremus = DataController.getEnemyList()[3];
		DataController.setGameFlag(DataController.FLAG_PROLOGUE_MAIA_ENERGY_BLAST, true);
		DataController.setCurrentBattle(3);
		Host.LoadScene("ExpCenter_Battle_Gadremus");
		Attack("Vertical", 1);
		Attack("Vertical", 1);
		Assert.Contains("text MessageText: " + Messages_Prologue_EncounterGadremus.BATTLE_GADREMUS_FREE_ME.GetText(0), trace);
		Attack("Vertical", 1);
		Assert.Equal(600, gadremus.GetCharacterHP());
		Attack("Vertical", 1);
		Assert.Equal(575, gadremus.GetCharacterHP());

		// Energy Blast is alien like him: he heals a quarter of it.
		Attack("Vertical", -1);
		// 75 / 4 is integer division, 18, so his HP is 593.
		Assert.Equal(575 + 75 / 4, gadremus.GetCharacterHP());
		Assert.Equal(200 - 75, Maia.GetCharacterHP());

		// Five MP left: the blast is greyed and its key does nothing.
		UntilPlayersTurn();
		// Index 2 is the slot of the blast, the attack on the Vertical -1 key.
		Assert.False(BattleController.attackEnabled[2]);
		TapInBattle("Vertical", -1);
		Assert.False(BattleController.IsSelectingTarget());
		Attack("Vertical", 1);
		Assert.Contains("text MessageText: " + Messages_Prologue_EncounterGadremus.BATTLE_GADREMUS_MORE_ENERGY.GetText(0), trace);

		// The second blast makes him unstable: he hits himself, then the next hit is five-fold.
		Attack("Vertical", -1);
		Attack("Vertical", 1);
		Assert.Contains("text MessageText: " + Messages_Prologue_EncounterGadremus.BATTLE_GADREMUS_TOO_MUCH_ENERGY.GetText(0), trace);
		// From 593: the hit at 828 takes 25 (568), the second blast heals 18 (586), his hit on
		// himself takes 1 (585), and the five-fold hit takes 125, giving 460.
		Assert.Equal(593 - 25 + 18 - 1 - 25 * 5, gadremus.GetCharacterHP());
	}

	[Fact]
	public void AnAttackClickedAfterTheCancelButtonSelectsItsTargets()
	{
		DataController.setCurrentBattle(5);
		BattleController.playerPriority = true;
		Host.LoadScene("ExpCenter_Battle_1");
		UntilPlayersTurn();
		BattleMenu buttons = Find("Camera").GetComponent<BattleMenu>();
		buttons.Attack(BattleController.ATTACK_ONE);
		TapInBattle("Horizontal", 1);
		// The selection arrow sits one unit to the left of the target at index 2 of battleMembers.
		Assert.Equal(BattleController.battleMembers[2].transform.position - new Vector3(1, 0, 0), Find("SelectArrow").transform.position);
		buttons.CancelAttack();
		Assert.True(BattleController.IsPlayersTurn());
		buttons.Attack(BattleController.ATTACK_TWO);
		Assert.True(BattleController.IsSelectingTarget());
		// Target 0 is Maia. The 60 frames let the attack run, and it costs her 5 of her 15 MP.
		buttons.SelectPlayerTarget(0);
		Run(60);
		Assert.Equal(15 - 5, Maia.GetCharacterMP());
	}

	[Fact]
	public void AfterMasaruLeavesAnEnemyThatStrikesFirstHitsMaia()
	{
		DataController.AddPartyMember(1);
		DataController.setCurrentBattle(4);
		BattleController.playerPriority = true;
		Host.LoadScene("ExpCenter_Battle_1");
		Attack("Vertical", 1);
		Attack("Vertical", 1);
		Assert.True(DataController.getBattleList()[4].isOver);

		// After Masaru is removed, battle 7 starts with the enemy acting first, so Maia is hit
		// before her first turn.
		DataController.RemoveLastPartyMember();
		DataController.setCurrentBattle(7);
		BattleController.playerPriority = false;
		BattleController.enemyPriority = true;
		Host.LoadScene("ExpCenter_Battle_1");
		UntilPlayersTurn();
		Assert.True(Maia.GetCharacterHP() < 200);
		Assert.Equal(40, DataController.getEnemyList()[1].GetCharacterHP());
	}
}
