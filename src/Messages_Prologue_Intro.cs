/*
 * Defines the opening dialogue as static MessageText values, pairing each English line and the
 * string LOCALIZE with a TextController portrait and speaker.
 */
using UnityEngine;

public class Messages_Prologue_Intro : MonoBehaviour
{
	/// <summary>
	/// GADREMUS_ lines here use PORTRAIT_NONE and NAME_NONE instead of a character's constants.
	/// </summary>
	public static MessageText GADREMUS_GET_UP_MAIA = new MessageText(new string[] {"Get up Maia...", "LOCALIZE"}, TextController.PORTRAIT_NONE, TextController.NAME_NONE);
	public static MessageText MAIA_WHERE_AM_I = new MessageText(new string[] {"Where am I? What happened-", "LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_NORMAL, TextController.NAME_MAIA);
	public static MessageText GADREMUS_FIND_ME_MAIA = new MessageText(new string[] {"Find me Maia... I am nearby.", "LOCALIZE"}, TextController.PORTRAIT_NONE, TextController.NAME_NONE);
	/// <summary>
	/// Also declared as Messages_Prologue_EncounterCaptain.MAIA_WHO with different text; references
	/// must include the class name.
	/// </summary>
	public static MessageText MAIA_WHO = new MessageText(new string[] {"Who? ...", "LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_NORMAL, TextController.NAME_MAIA);
	public static MessageText MAIA_WHAT_HAPPENED = new MessageText(new string[] {"What happened to me?", 
																		"LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_WORRIED, TextController.NAME_MAIA);
	public static MessageText MAIA_GET_OUT = new MessageText(new string[] {"I need to get out of here.", "LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_NORMAL, TextController.NAME_MAIA);
}
