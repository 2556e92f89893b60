/*
 * Static dialogue for the survivor scene: three lines from an employee speaker with varied
 * THKEMPLOYEE1 portraits, and one from Maia.
 */
using UnityEngine;

public class Messages_Prologue_FindSurvivor : MonoBehaviour
{
	public static MessageText SURVIVOR_WAIT = new MessageText(new string[] {"Wait! Please. I was against this all along. Don’t hurt me!", 
		"LOCALIZE"}, TextController.PORTRAIT_THKEMPLOYEE1_SCARED, TextController.NAME_EMPLOYEE);
	public static MessageText SURVIVOR_JOB = new MessageText(new string[] {"I knew I shouldn’t have taken this job.", 
		"LOCALIZE"}, TextController.PORTRAIT_THKEMPLOYEE1_NORMAL, TextController.NAME_EMPLOYEE);
	/// <summary>
	/// Uses the _GIVE portrait, distinct from the scared and normal ones on the other employee
	/// lines.
	/// </summary>
	public static MessageText SURVIVOR_GIVE_ACCESS = new MessageText(new string[] {"Access card? Here, take it.", 
		"LOCALIZE"}, TextController.PORTRAIT_THKEMPLOYEE1_GIVE, TextController.NAME_EMPLOYEE);
	/// <summary>
	/// Maia's only line here, under her normal portrait.
	/// </summary>
	public static MessageText MAIA_HAVE_ACCESS = new MessageText(new string[] {"There’s a locked door nearby. Do you have the access card to get it oppened?", 
		"LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_NORMAL, TextController.NAME_MAIA);
}
