using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// A fresh world for each test: its own preference folder, no status server, the game's static
/// state at a new game, and the scenes of the example registered. A script's exception fails the
/// test.
/// </summary>
public abstract class GameTest : IDisposable
{
	protected readonly List<string> trace = new List<string>();

	protected GameTest()
	{
		Environment.SetEnvironmentVariable("UNITY_PREFS_DIR", Path.Combine(Path.GetTempPath(), "game-tests", Guid.NewGuid().ToString("N")));
		Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:9");
		Host.Reset();
		Host.LogToConsole = false;
		Host.Trace += trace.Add;
		Scenes.Register();
		Application.openedURLs.Clear();
		UnityEngine.Random.InitState(1);
		DataController.InitData();
		DataController.newData();
		DataController.playerVectorKnown = false;
		DataController.langID = 0;
		DataController.numLangs = 1;
		foreach (GameCharacter character in DataController.getCharacterList()) character.ResetCharacter();
		EventController.ResetEventData();
		EventController.waitingForSubmit = false;
		EventController.currentSpeaker = string.Empty;
		EventController.menuDisplayed = false;
		EventController.itemMenuDisplayed = false;
		BattleController.playerPriority = false;
		foreach (GameBattle battle in DataController.getBattleList())
			if ((object)battle != null) battle.isOver = false;
		BattleController.enemyPriority = false;
	}

	public void Dispose()
	{
		Assert.Empty(Host.Errors);
	}

	protected static void Tap(string button, float axis = 1f)
	{
		Host.Press(button, axis);
		Scenes.Run(1);
		Host.Release(button);
		Scenes.Settle();
	}

	/// <summary>Advances the lines on screen with Submit until the running event ends.</summary>
	protected static void SubmitUntilEventEnds(int maxPresses = 60)
	{
		Scenes.Settle();
		for (int i = 0; i < maxPresses && EventController.currentEvent != string.Empty; i++) Tap("Submit");
		Assert.Equal(string.Empty, EventController.currentEvent);
	}

	protected static GameObject Find(string name) { return GameObject.Find(name); }
}
