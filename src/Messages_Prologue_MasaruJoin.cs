/*
 * Stores the dialogue in which Masaru and Maia meet and agree to go on together, as static
 * MessageText values created once on first use and shared by all callers. Each pairs an English
 * string at index 0 and LOCALIZE at index 1 with a portrait and a speaker constant; Masaru's lines
 * switch between normal, sad and happy portraits and Maia's between normal and worried.
 */
using UnityEngine;

public class Messages_Prologue_MasaruJoin : MonoBehaviour
{
	public static MessageText MASARU_WAITING = new MessageText(new string[] {"The training droids are still active. I’m not sure if I can go through here right now.", 
																		"LOCALIZE"}, TextController.PORTRAIT_MASARU_NORMAL, TextController.NAME_MASARU);
	public static MessageText MAIA_HELP_ME = new MessageText(new string[] {"Can you help me? I need to-", 
																		"LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_WORRIED, TextController.NAME_MAIA);
	public static MessageText MASARU_ALSO_ESCAPE = new MessageText(new string[] {"Are you also trying to get to the escape pods?", 
																		"LOCALIZE"}, TextController.PORTRAIT_MASARU_NORMAL, TextController.NAME_MASARU);
	/// <summary>
	/// Shares its field name with Messages_Prologue_MeetPrisoner.MAIA_DONT_KNOW, which holds other
	/// text, so uses must name the class.
	/// </summary>
	public static MessageText MAIA_DONT_KNOW = new MessageText(new string[] {"Escape pods? ... I don’t know what’s happening... I was... I- I just woke up here and-", 
																		"LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_WORRIED, TextController.NAME_MAIA);
	/// <summary>
	/// The one Masaru line here with the sad portrait.
	/// </summary>
	public static MessageText MASARU_CALM_DOWN = new MessageText(new string[] {"Calm down! I don’t know whats going on either, but the alarm earlier said we should escape, so I’m not going to take any chances.", 
																		"LOCALIZE"}, TextController.PORTRAIT_MASARU_SAD, TextController.NAME_MASARU);
	/// <summary>
	/// Happy portrait, used again on MASARU_WORK_TOGETHER.
	/// </summary>
	public static MessageText MASARU_COME_WITH_ME = new MessageText(new string[] {"Why don’t you come with me? If we go through this training center we should be able to find the escape pods.", 
																		"LOCALIZE"}, TextController.PORTRAIT_MASARU_HAPPY, TextController.NAME_MASARU);
	public static MessageText MAIA_WILL_HELP = new MessageText(new string[] {"You’ll help me?", 
																		"LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_NORMAL, TextController.NAME_MAIA);
	public static MessageText MASARU_WORK_TOGETHER = new MessageText(new string[] {"Sure! We can work together.", 
																		"LOCALIZE"}, TextController.PORTRAIT_MASARU_HAPPY, TextController.NAME_MASARU);
	public static MessageText MAIA_THANK_YOU = new MessageText(new string[] {"Thank you. I’m Maia by the way.", 
																		"LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_NORMAL, TextController.NAME_MAIA);
	/// <summary>
	/// Masaru's name first appears in the text of this line, though NAME_MASARU is attached to all
	/// his earlier ones.
	/// </summary>
	public static MessageText MASARU_LETS_GO = new MessageText(new string[] {"And I’m Masaru. Now lets get out of here!", 
																		"LOCALIZE"}, TextController.PORTRAIT_MASARU_NORMAL, TextController.NAME_MASARU);
}
