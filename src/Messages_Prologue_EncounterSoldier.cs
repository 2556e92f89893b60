/*
 * Keeps the soldier-encounter lines between Cyrus and Maia as shared static MessageText values,
 * each built once with English text at index 0, LOCALIZE at index 1, and TextController portrait
 * and name constants.
 */
using UnityEngine;

public class Messages_Prologue_EncounterSoldier : MonoBehaviour
{
	/// <summary>
	/// Every Cyrus line in this class uses PORTRAIT_CYRUS_NORMAL_RIGHT, whereas his lines in the
	/// other classes here use _LEFT or _WORRIED.
	/// </summary>
	public static MessageText CYRUS_STOP_MAIA = new MessageText(new string[] {"Stop this Maia! Let’s take you back to your room.", 
																		"LOCALIZE"}, TextController.PORTRAIT_CYRUS_NORMAL_RIGHT, TextController.NAME_CYRUS);
	public static MessageText MAIA_WAIT = new MessageText(new string[] {"Wait...", "LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_WORRIED, TextController.NAME_MAIA);
	public static MessageText MAIA_WHAT_DID_ME = new MessageText(new string[] {"What did you do to me?",
																		"LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_WORRIED, TextController.NAME_MAIA);
	public static MessageText CYRUS_JUST_COME = new MessageText(new string[] {"Just come with me and it will be alright.",
																		"LOCALIZE"}, TextController.PORTRAIT_CYRUS_NORMAL_RIGHT, TextController.NAME_CYRUS);
	/// <summary>
	/// The only line here with Maia's angry portrait; her others use the worried one.
	/// </summary>
	public static MessageText MAIA_NO = new MessageText(new string[] {"No! I want to get out of here!",
																		"LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_ANGRY, TextController.NAME_MAIA);
	public static MessageText CYRUS_NO_CHOICE = new MessageText(new string[] {"Looks like I have no choice.",
																		"LOCALIZE"}, TextController.PORTRAIT_CYRUS_NORMAL_RIGHT, TextController.NAME_CYRUS);
	public static MessageText CYRUS_RESTRAIN = new MessageText(new string[] {"Restrain her!", 
																		"LOCALIZE"}, TextController.PORTRAIT_CYRUS_NORMAL_RIGHT, TextController.NAME_CYRUS);
}
