/*
 * Holds the dialogue for the Gadremus encounter as static MessageText values: an exchange between
 * Maia and a speaker filed under PORTRAIT_NONE and NAME_NONE, Cyrus's reaction, the BATTLE_ lines,
 * and a closing exchange between Cyrus and the doctor. Each value pairs an English string at index
 * 0 and LOCALIZE at index 1 with a portrait and a name constant, and all are built once on first
 * use of the class and shared.
 */
using UnityEngine;

public class Messages_Prologue_EncounterGadremus : MonoBehaviour
{
	/// <summary>
	/// GADREMUS_ lines carry PORTRAIT_NONE and NAME_NONE rather than a portrait and name of their
	/// own.
	/// </summary>
	public static MessageText GADREMUS_MAIA_DOTDOTDOT = new MessageText(new string[] {"Maia...",
		"LOCALIZE"}, TextController.PORTRAIT_NONE, TextController.NAME_NONE);
	public static MessageText GADREMUS_FOUND_ME = new MessageText(new string[] {"You have found me...",
		"LOCALIZE"}, TextController.PORTRAIT_NONE, TextController.NAME_NONE);
	public static MessageText MAIA_WHAT_ARE_YOU = new MessageText(new string[] {"Wh-what are you?-",
		"LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_WORRIED, TextController.NAME_MAIA);
	public static MessageText GADREMUS_INTERESTING = new MessageText(new string[] {"Interesting...",
		"LOCALIZE"}, TextController.PORTRAIT_NONE, TextController.NAME_NONE);
	/// <summary>
	/// Same field name as Messages_Prologue_SpaceDiscovery.MAIA_WHAT but with other text; qualify
	/// it by class.
	/// </summary>
	public static MessageText MAIA_WHAT = new MessageText(new string[] {"What-",
		"LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_NORMAL, TextController.NAME_MAIA);
	public static MessageText GADREMUS_ENERGY = new MessageText(new string[] {"Within you... There is energy similar to mine.",
		"LOCALIZE"}, TextController.PORTRAIT_NONE, TextController.NAME_NONE);
	public static MessageText MAIA_ENERGY = new MessageText(new string[] {"Energy?",
		"LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_NORMAL, TextController.NAME_MAIA);
	public static MessageText GADREMUS_VERY_INTERESTING = new MessageText(new string[] {"Very interesting...",
		"LOCALIZE"}, TextController.PORTRAIT_NONE, TextController.NAME_NONE);
	public static MessageText MAIA_WHAT_DO_YOU_WANT = new MessageText(new string[] {"Stop... What do you want with me!?",
		"LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_ANGRY, TextController.NAME_MAIA);
	/// <summary>
	/// Uses the worried portrait; the text is only an ellipsis.
	/// </summary>
	public static MessageText MAIA_DOTDOTDOT = new MessageText(new string[] {"...",
		"LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_WORRIED, TextController.NAME_MAIA);
	/// <summary>
	/// Cyrus appears here with the worried portrait, unlike the _LEFT portrait on his later lines
	/// in this class.
	/// </summary>
	public static MessageText CYRUS_WHAT_DONE = new MessageText(new string[] {"Maia! What have you done?",
		"LOCALIZE"}, TextController.PORTRAIT_CYRUS_WORRIED, TextController.NAME_CYRUS);
	public static MessageText GADREMUS_YOU_THINK = new MessageText(new string[] {"Did you think you had defeated me?",
		"LOCALIZE"}, TextController.PORTRAIT_NONE, TextController.NAME_NONE);
	public static MessageText GADREMUS_TRUE_FORM = new MessageText(new string[] {"My true form exists in another galaxy.",
		"LOCALIZE"}, TextController.PORTRAIT_NONE, TextController.NAME_NONE);
	public static MessageText GADREMUS_SOON = new MessageText(new string[] {"Soon I will come for you.",
		"LOCALIZE"}, TextController.PORTRAIT_NONE, TextController.NAME_NONE);
	/// <summary>
	/// The four BATTLE_GADREMUS_ lines also go out under PORTRAIT_NONE and NAME_NONE; their texts
	/// move from a warning through demands for more energy to a cry of too much.
	/// </summary>
	public static MessageText BATTLE_GADREMUS_FREE_ME = new MessageText(new string[] {"Maia... You shouldn't fight me.", 
		"LOCALIZE"}, TextController.PORTRAIT_NONE, TextController.NAME_NONE);
	public static MessageText BATTLE_GADREMUS_MORE_ENERGY = new MessageText(new string[] {"Yes! Give me more energy!", 
		"LOCALIZE"}, TextController.PORTRAIT_NONE, TextController.NAME_NONE);
	public static MessageText BATTLE_GADREMUS_EVEN_MORE_ENERGY = new MessageText(new string[] {"I can feel your energy... Give me more!", 
		"LOCALIZE"}, TextController.PORTRAIT_NONE, TextController.NAME_NONE);
	/// <summary>
	/// Last of the battle lines and the only one that pleads not to be hurt.
	/// </summary>
	public static MessageText BATTLE_GADREMUS_TOO_MUCH_ENERGY = new MessageText(new string[] {"Argh! Too much energy... Please don't hurt me", 
		"LOCALIZE"}, TextController.PORTRAIT_NONE, TextController.NAME_NONE);
	/// <summary>
	/// Its text is "Well? How does it look?", under Cyrus's _LEFT portrait.
	/// </summary>
	public static MessageText CYRUS_WILL_SHE_BE_FINE = new MessageText(new string[] {"Well? How does it look?",
		"LOCALIZE"}, TextController.PORTRAIT_CYRUS_NORMAL_LEFT, TextController.NAME_CYRUS);
	/// <summary>
	/// Doctor lines use SCIENTIST_ portraits with NAME_DOCTOR as the speaker.
	/// </summary>
	public static MessageText SCIENTIST_EXTENSIVE_DAMAGE = new MessageText(new string[] {"The reaction caused extensive damage to one of her legs and one of her arms. Her eyes are heavily damaged as well.",
		"LOCALIZE"}, TextController.PORTRAIT_SCIENTIST_PONDER, TextController.NAME_DOCTOR);
	public static MessageText SCIENTIST_CAN_BE_FIXED = new MessageText(new string[] {"Nothing that can't be fixed with a few replacements.",
		"LOCALIZE"}, TextController.PORTRAIT_SCIENTIST_NORMAL, TextController.NAME_DOCTOR);
	public static MessageText CYRUS_SHE_WILL_LIVE = new MessageText(new string[] {"So she'll live?",
		"LOCALIZE"}, TextController.PORTRAIT_CYRUS_NORMAL_LEFT, TextController.NAME_CYRUS);
	public static MessageText SCIENTIST_SHE_WE_WILL_LIVE = new MessageText(new string[] {"Of course she will live.",
		"LOCALIZE"}, TextController.PORTRAIT_SCIENTIST_NORMAL, TextController.NAME_DOCTOR);
}
