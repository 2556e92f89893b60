/*
 * Keeps the console-scene dialogue as static MessageText values: Maia's lines around a recording,
 * plus one doctor line and one Cyrus line. Each stores English text at index 0 and LOCALIZE at
 * index 1 with a portrait and speaker constant.
 */
using UnityEngine;

public class Messages_Prologue_UseConsole : MonoBehaviour
{
	public static MessageText MAIA_FIND_SOMETHING = new MessageText(new string[] {"What's that? Maybe I can find something.", 
																		"LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_NORMAL, TextController.NAME_MAIA);
	/// <summary>
	/// Differs in text from the MAIA_ESCAPE_POD field in Messages_Prologue_TrainingCenterNPCs; the
	/// class name picks which one.
	/// </summary>
	public static MessageText MAIA_ESCAPE_POD = new MessageText(new string[] {"There’s an escape pod in Sector 3. It doesn't seem to be too far from here.", 
																		"LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_NORMAL, TextController.NAME_MAIA);
	public static MessageText MAIA_WHATS_THIS = new MessageText(new string[] {"Wait! What’s this? Recording 1 of subject... Maia.", 
																		"LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_NORMAL, TextController.NAME_MAIA);
	/// <summary>
	/// The doctor and Cyrus lines sit between Maia's line naming the recording and her reaction to
	/// it.
	/// </summary>
	public static MessageText DOCTOR_READY = new MessageText(new string[] {"The alien substance is ready to be injected.", 
																		"LOCALIZE"}, TextController.PORTRAIT_SCIENTIST_NORMAL, TextController.NAME_DOCTOR);
	public static MessageText CYRUS_DOIT = new MessageText(new string[] {"Get it over with. We’ve already lost 2 subjects this week. We can’t afford anymore mistakes.", 
																		"LOCALIZE"}, TextController.PORTRAIT_CYRUS_NORMAL_LEFT, TextController.NAME_CYRUS);
	public static MessageText MAIA_EXPERIMENT = new MessageText(new string[] {"Alien substance? What did they do to me?", 
																		"LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_WORRIED, TextController.NAME_MAIA);
	/// <summary>
	/// Also declared in Messages_Prologue_MaiaChair with different text, so references must be
	/// class-qualified.
	/// </summary>
	public static MessageText MAIA_CANT_REMEMBER = new MessageText(new string[] {"I can’t remember...", 
																		"LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_WORRIED, TextController.NAME_MAIA);
	public static MessageText MAIA_FIGURE_OUT = new MessageText(new string[] {"I’ll figure out what they did to me after I get out of here.", 
																		"LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_NORMAL, TextController.NAME_MAIA);
}
