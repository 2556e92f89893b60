/*
 * Collects the training-center lines as static MessageText values shared across the game, each
 * with English text at index 0, LOCALIZE at index 1, and a portrait and speaker constant. The
 * ExpCenter_Optional classes read most of them, passing one or two per event to
 * EventController.DisplayMessage.
 */
using UnityEngine;

public class Messages_Prologue_TrainingCenterNPCs : MonoBehaviour
{
	/// <summary>
	/// FEMALE_NPC and MALE_NPC are the only lines here not spoken by Maia, using THK employee
	/// portraits with NAME_WOMAN and NAME_MAN.
	/// </summary>
	public static MessageText FEMALE_NPC = new MessageText(new string[] {"Seriously, this is not going well!",
		"LOCALIZE"}, TextController.PORTRAIT_THK_EMPLOYEE_FEMALE_1_NORMAL, TextController.NAME_WOMAN);
	public static MessageText MALE_NPC = new MessageText(new string[] {"How long do we have to wait here?",
		"LOCALIZE"}, TextController.PORTRAIT_THK_EMPLOYEE_MALE_2_NORMAL, TextController.NAME_MAN);
	/// <summary>
	/// PART1 and PART2 are shown in turn as steps 2 and 3 of ExpCenter_Optional1.
	/// </summary>
	public static MessageText MAIA_SUBJECT_PART1 = new MessageText(new string[] {"Subject Maia... Age 19.",
		"LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_NORMAL, TextController.NAME_MAIA);
	public static MessageText MAIA_SUBJECT_PART2 = new MessageText(new string[] {"What is this place?",
		"LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_WORRIED, TextController.NAME_MAIA);
	/// <summary>
	/// Shown by ExpCenter_Optional2 at step 2.
	/// </summary>
	public static MessageText MAIA_BROKEN_CONSOLE = new MessageText(new string[] {"This console seems to be broken.",
		"LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_NORMAL, TextController.NAME_MAIA);
	/// <summary>
	/// ExpCenter_Optional3 shows CELL1 then CELL2; the second takes the worried portrait.
	/// </summary>
	public static MessageText MAIA_PRISON_CELL1 = new MessageText(new string[] {"There’s no one in that cell.",
		"LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_NORMAL, TextController.NAME_MAIA);
	public static MessageText MAIA_PRISON_CELL2 = new MessageText(new string[] {"Was I in here before?",
		"LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_WORRIED, TextController.NAME_MAIA);
	/// <summary>
	/// Read by ExpCenter_Optional4 at step 2, and MAIA_JUNK below by ExpCenter_Optional5.
	/// </summary>
	public static MessageText MAIA_CONSOLE_OPEN_DOOR = new MessageText(new string[] {"This console can be used to open the door next to it, but the door is already opened.",
		"LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_NORMAL, TextController.NAME_MAIA);
	public static MessageText MAIA_JUNK = new MessageText(new string[] {"There’s all kind of junk in here. I don’t know what any of this is for...",
		"LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_NORMAL, TextController.NAME_MAIA);
	/// <summary>
	/// COFFEE_1 and COFFEE_2 belong to ExpCenter_Optional6 and SHIP_CONSOLE_1 and _2 to
	/// ExpCenter_Optional7, each pair shown at steps 2 and 3.
	/// </summary>
	public static MessageText MAIA_COFFEE_1 = new MessageText(new string[] {"Someone left their coffee mug here.",
		"LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_NORMAL, TextController.NAME_MAIA);
	public static MessageText MAIA_COFFEE_2 = new MessageText(new string[] {"The coffee is still warm...",
		"LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_NORMAL, TextController.NAME_MAIA);
	public static MessageText MAIA_SHIP_CONSOLE_1 = new MessageText(new string[] {"There’s a warning that the launch window is not ready.",
		"LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_NORMAL, TextController.NAME_MAIA);
	public static MessageText MAIA_SHIP_CONSOLE_2 = new MessageText(new string[] {"I hope that soldier is alright.",
		"LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_NORMAL, TextController.NAME_MAIA);
	
	/// <summary>
	/// Same field name as Messages_Prologue_UseConsole.MAIA_ESCAPE_POD, which holds other text;
	/// name the class when referring to it.
	/// </summary>
	public static MessageText MAIA_ESCAPE_POD = new MessageText(new string[] {"I need to find the source of that voice first. Then I can get out of this place!", 
																		"LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_NORMAL, TextController.NAME_MAIA);
}
