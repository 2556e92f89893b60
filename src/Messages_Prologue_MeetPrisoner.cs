/*
 * Holds the prisoner meeting as static MessageText values: a man speaking as NAME_MAN with
 * prisoner portraits, and Maia with her worried portrait. Each entry stores English at index 0 and
 * LOCALIZE at index 1.
 */
using UnityEngine;

public class Messages_Prologue_MeetPrisoner : MonoBehaviour
{
	public static MessageText MAN_WHAT_GOING_ON = new MessageText(new string[] {"Maia! What’s going on?",
		"LOCALIZE"}, TextController.PORTRAIT_PRISONER_NORMAL, TextController.NAME_MAN);
	/// <summary>
	/// Same name as Messages_Prologue_MasaruJoin.MAIA_DONT_KNOW but different text; refer to it
	/// with the class name.
	/// </summary>
	public static MessageText MAIA_DONT_KNOW = new MessageText(new string[] {"What is this place!? Can you-",
			"LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_WORRIED, TextController.NAME_MAIA);
	public static MessageText MAN_WHAT_WRONG = new MessageText(new string[] {"Calm down! What's wrong?",
			"LOCALIZE"}, TextController.PORTRAIT_PRISONER_NORMAL, TextController.NAME_MAN);
	public static MessageText MAIA_DONT_REMEMBER = new MessageText(new string[] {"I’m sorry... I don’t remember anything.",
			"LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_WORRIED, TextController.NAME_MAIA);
	/// <summary>
	/// This line and MAN_BETTER use the curious prisoner portrait; the man's other lines use the
	/// normal one.
	/// </summary>
	public static MessageText MAN_DONT_REMEMBER = new MessageText(new string[] {"You don’t remember? ...",
			"LOCALIZE"}, TextController.PORTRAIT_PRISONER_CURIOUS, TextController.NAME_MAN);
	public static MessageText MAN_BETTER = new MessageText(new string[] {"Maybe it’s better this way.",
			"LOCALIZE"}, TextController.PORTRAIT_PRISONER_CURIOUS, TextController.NAME_MAN);
	public static MessageText MAN_RUN_AWAY = new MessageText(new string[] {"Run away Maia, and don’t come back.",
			"LOCALIZE"}, TextController.PORTRAIT_PRISONER_NORMAL, TextController.NAME_MAN);
	
	public static MessageText MAN_GET_OUT = new MessageText(new string[] {"What are you doing? Get out of here!", 
																		"LOCALIZE"}, TextController.PORTRAIT_PRISONER_NORMAL, TextController.NAME_MAN);
}
