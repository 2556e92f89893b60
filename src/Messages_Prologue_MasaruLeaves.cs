/*
 * Static MessageText lines for the scene where Masaru leaves, each with English text at index 0,
 * LOCALIZE at index 1, and a portrait and speaker constant.
 */
using UnityEngine;

public class Messages_Prologue_MasaruLeaves : MonoBehaviour
{
	public static MessageText MAIA_MASARU = new MessageText(new string[] {"Masaru?",
		"LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_NORMAL, TextController.NAME_MAIA);
	/// <summary>
	/// Both Masaru lines use PORTRAIT_MASARU_CALLING rather than his normal portraits.
	/// </summary>
	public static MessageText MASARU_ALL_YOURS = new MessageText(new string[] {"Captain. Maia is headed your way!",
		"LOCALIZE"}, TextController.PORTRAIT_MASARU_CALLING, TextController.NAME_MASARU);
	public static MessageText MASARU_SORRY = new MessageText(new string[] {"I'm sorry Maia.",
		"LOCALIZE"}, TextController.PORTRAIT_MASARU_CALLING, TextController.NAME_MASARU);
	public static MessageText MAIA_MASARU_YELL = new MessageText(new string[] {"What!? Masaru!",
		"LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_ANNOYED, TextController.NAME_MAIA);
	/// <summary>
	/// Maia's closing line here, with the worried portrait.
	/// </summary>
	public static MessageText MAIA_CANT_TRUST = new MessageText(new string[] {"What now? ... I have to keep going.", 
		"LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_WORRIED, TextController.NAME_MAIA);
}
