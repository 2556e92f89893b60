/*
 * Three static lines spoken by Maia, each holding English text at index 0 and LOCALIZE at index 1
 * with her name constant.
 */
using UnityEngine;

public class Messages_Prologue_MaiaChair : MonoBehaviour
{
	public static MessageText MAIA_WAS_HERE_BEFORE = new MessageText(new string[] {"Was I here before?", 
																		"LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_NORMAL, TextController.NAME_MAIA);
	/// <summary>
	/// Only this line takes the worried portrait; the other two use the normal one.
	/// </summary>
	public static MessageText MAIA_CANT_REMEMBER = new MessageText(new string[] {"I can’t remember. I was going somewhere, and then...", 
																		"LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_WORRIED, TextController.NAME_MAIA);
	public static MessageText MAIA_NOTHING = new MessageText(new string[] {"Nothing.", "LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_NORMAL, TextController.NAME_MAIA);
}
