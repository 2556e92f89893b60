/*
 * Two static MessageText lines for Maia, each with English text at index 0, LOCALIZE at index 1,
 * and her normal portrait and name.
 */
using UnityEngine;

public class Messages_Prologue_FindLunch : MonoBehaviour
{
	public static MessageText MAIA_SOMEONE_EAT = new MessageText(new string[] {"Looks like someone was about to eat.",
		"LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_NORMAL, TextController.NAME_MAIA);
	public static MessageText MAIA_MUST_BE_LUNCH = new MessageText(new string[] {"That must be her lunch.",
		"LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_NORMAL, TextController.NAME_MAIA);
}
