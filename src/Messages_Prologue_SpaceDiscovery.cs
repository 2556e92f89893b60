/*
 * Three static Maia lines, each with English at index 0 and LOCALIZE at index 1; the first two use
 * her normal portrait and the last her worried one.
 */
using UnityEngine;

public class Messages_Prologue_SpaceDiscovery : MonoBehaviour
{
	public static MessageText MAIA_WHAT = new MessageText(new string[] {"What?",
		"LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_NORMAL, TextController.NAME_MAIA);
	public static MessageText MAIA_IN_SPACE = new MessageText(new string[] {"I’m in space?",
		"LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_NORMAL, TextController.NAME_MAIA);
	public static MessageText MAIA_MUST_LEAVE = new MessageText(new string[] {"There must be a way to leave this place.",
		"LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_WORRIED, TextController.NAME_MAIA);
}
