/*
 * Declares the captain-encounter dialogue as static MessageText values, each pairing an English
 * line at index 0 and the string LOCALIZE at index 1 with a TextController portrait and speaker.
 * As static fields they are created once when the class is first used and shared by every reader,
 * with no instance needed despite the MonoBehaviour base.
 */
using UnityEngine;

public class Messages_Prologue_EncounterCaptain : MonoBehaviour
{
	public static MessageText CAPTAIN_COME_NOW = new MessageText(new string[] {"Come now Maia. There is nowhere for you to go. Stop this and Cyrus might still forgive you.",
																		"LOCALIZE"}, TextController.PORTRAIT_GCACAPTAIN_NORMAL, TextController.NAME_CAPTAIN);
	public static MessageText MAIA_CYRUS = new MessageText(new string[] {"Cyrus? You mean the man who did this to me?",
																		"LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_ANNOYED, TextController.NAME_MAIA);
	public static MessageText MAIA_HE_WILL = new MessageText(new string[] {"He is the who will be asking for forgiveness!",
																		"LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_ANGRY, TextController.NAME_MAIA);
	/// <summary>
	/// Spoken under PORTRAIT_NONE and NAME_NONE instead of a character's constants.
	/// </summary>
	public static MessageText GADREMUS_DONT_LET = new MessageText(new string[] {"Don’t let them stop you!", 
																		"LOCALIZE"}, TextController.PORTRAIT_NONE, TextController.NAME_NONE);
	/// <summary>
	/// Shares its name with Messages_Prologue_Intro.MAIA_WHO but holds different text, so
	/// references must name the class.
	/// </summary>
	public static MessageText MAIA_WHO = new MessageText(new string[] {"What? Who-", "LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_NORMAL, TextController.NAME_MAIA);
	public static MessageText SOLDIER_SCREW_THIS = new MessageText(new string[] {"Screw this!",
																		"LOCALIZE"}, TextController.PORTRAIT_GCASOLDIER_NORMAL, TextController.NAME_SOLDIER);
	public static MessageText CAPTAIN_COME_BACK = new MessageText(new string[] {"Come back here soldier!",
																		"LOCALIZE"}, TextController.PORTRAIT_GCACAPTAIN_LOOK, TextController.NAME_CAPTAIN);
	public static MessageText CAPTAIN_YOU_ME = new MessageText(new string[] {"It's just you and me then.",
																		"LOCALIZE"}, TextController.PORTRAIT_GCACAPTAIN_READY, TextController.NAME_CAPTAIN);
}
