/*
 * Plays the game from typed words: it registers the scenes, loads the title, settles it, then
 * reads standard input line by line until the game asks to quit or input ends. Each word a, d, w,
 * s or a direction holds an axis for fifteen frames and then prints the player's position if no
 * event runs. Enter and esc press a button for one frame. Every accepted word is followed by
 * Settle, which steps until the game waits again.
 */
using System;
using UnityEngine;

/// <summary>
/// Starts the game at its title on the stand-in engine and plays it from keys typed on standard
/// input, printing what the screen shows and what is heard.
/// </summary>
public static class Program
{
	public static void Main(string[] args)
	{
		Host.LogToConsole = Array.IndexOf(args, "-v") >= 0;
		Host.Trace += Console.WriteLine;
		Scenes.Register();
		Host.LoadScene("menu_main");
		Scenes.Settle();
		string line;
		while (!Host.QuitRequested && (line = Console.ReadLine()) != null)
		{
			foreach (string key in line.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries))
			{
				// An unknown word prints the key list, and the rest of the line is still read.
				if (!Press(key.ToLowerInvariant())) Console.WriteLine("keys: up down left right (or w s a d, held for a quarter second), enter, esc (or q), wait");
				if (Host.QuitRequested) break;
			}
		}
	}

	private static bool Press(string key)
	{
		switch (key)
		{
			case "up": case "w": Hold("Vertical", 1); break;
			case "down": case "s": Hold("Vertical", -1); break;
			case "left": case "a": Hold("Horizontal", -1); break;
			case "right": case "d": Hold("Horizontal", 1); break;
			case "enter": Host.Press("Submit"); Scenes.Run(1); Host.Release("Submit"); break;
			case "esc": case "q": Host.Press("Cancel"); Scenes.Run(1); Host.Release("Cancel"); break;
			case "wait": break;
			default: return false;
		}
		Scenes.Settle();
		return true;
	}

	private static void Hold(string axis, float value)
	{
		Host.Press(axis, value);
		Scenes.Run(15);
		Host.Release(axis);
		GameObject player = GameObject.Find("Player_Main");
		if (player != null && EventController.currentEvent == string.Empty) Console.WriteLine("Player_Main at " + player.transform.position);
	}
}
