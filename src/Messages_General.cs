/*
 * Holds shared, static UI and dialogue text as MessageText objects. Each is built from a string
 * array indexed by language, with English at 0 and Japanese at 1 as TextController numbers them,
 * plus a portrait key and a speaker ID from TextController. Skill labels and their two
 * descriptions are read by the attack constructors through GetText with DataController.langID, and
 * the grouped arrays let callers pick a message by number. Static initializers run in textual
 * order when the class is first used, so each array must stay below the fields it lists.
 */
using UnityEngine;

public class Messages_General : MonoBehaviour
{
    /// <summary>
    /// Menu labels use PORTRAIT_NONE and NAME_NONE, since none of them belongs to a speaker.
    /// </summary>
    public static MessageText USE_AN_ITEM = 
    new MessageText(new string[]{"Use an item?", "LOCALIZE"}, TextController.PORTRAIT_NONE,
    TextController.NAME_NONE);

    public static MessageText CANCEL =
    new MessageText(new string[]{"Cancel", "LOCALIZE"}, TextController.PORTRAIT_NONE,
    TextController.NAME_NONE);

    public static MessageText MENU =
    new MessageText(new string[]{"Menu", "LOCALIZE"}, TextController.PORTRAIT_NONE,
    TextController.NAME_NONE);

    public static MessageText SAVE_GAME =
    new MessageText(new string[]{"Save Game", "LOCALIZE"}, TextController.PORTRAIT_NONE,
    TextController.NAME_NONE);

    public static MessageText SKILLS =
    new MessageText(new string[]{"Skills", "LOCALIZE"}, TextController.PORTRAIT_NONE,
    TextController.NAME_NONE);

    public static MessageText POINTS_AVAILABLE =
    new MessageText(new string[]{"Points Available:", "LOCALIZE"}, TextController.PORTRAIT_NONE,
    TextController.NAME_NONE);

    public static MessageText TOP_MENU_SKILL_POINTS =
    new MessageText(new string[]{"unassigned skill points", "LOCALIZE"}, TextController.PORTRAIT_NONE,
    TextController.NAME_NONE);

    public static MessageText LANGUAGE =
    new MessageText(new string[]{"Language", "LOCALIZE"}, TextController.PORTRAIT_NONE,
    TextController.NAME_NONE);

    public static MessageText CHARACTERS =
    new MessageText(new string[]{"Characters", "LOCALIZE"}, TextController.PORTRAIT_NONE,
    TextController.NAME_NONE);

    /// <summary>
    /// Each skill has a label and two descriptions; DESCRIPTION1 and DESCRIPTION2 fill
    /// skillDescription1 and skillDescription2 in the matching attack class, e.g. MaiaKick reads
    /// the two Kick entries.
    /// </summary>
    public static MessageText SKILL_MAIA_KICK =
    new MessageText(new string[]{"Kick", "LOCALIZE"}, TextController.PORTRAIT_NONE,
    TextController.NAME_NONE);

    public static MessageText SKILL_MAIA_KICK_DESCRIPTION1 =
    new MessageText(new string[]{"Increase damage", "LOCALIZE"}, TextController.PORTRAIT_NONE,
    TextController.NAME_NONE);

    public static MessageText SKILL_MAIA_KICK_DESCRIPTION2 =
    new MessageText(new string[]{"Double damage", "LOCALIZE"}, TextController.PORTRAIT_NONE,
    TextController.NAME_NONE);

    /// <summary>
    /// Focus and energy blast follow the same three-entry pattern; MaiaFocus and MaiaEnergyBlast
    /// read their descriptions here.
    /// </summary>
    public static MessageText SKILL_MAIA_FOCUS =
    new MessageText(new string[]{"Focus", "LOCALIZE"}, TextController.PORTRAIT_NONE,
    TextController.NAME_NONE);

    public static MessageText SKILL_MAIA_FOCUS_DESCRIPTION1 =
    new MessageText(new string[]{"Increase defense", "LOCALIZE"}, TextController.PORTRAIT_NONE,
    TextController.NAME_NONE);

    public static MessageText SKILL_MAIA_FOCUS_DESCRIPTION2 =
    new MessageText(new string[]{"Heal completely", "LOCALIZE"}, TextController.PORTRAIT_NONE,
    TextController.NAME_NONE);

    public static MessageText SKILL_MAIA_ENERGY_BLAST =
    new MessageText(new string[]{"Energy Blast", "LOCALIZE"}, TextController.PORTRAIT_NONE,
    TextController.NAME_NONE);

    public static MessageText SKILL_MAIA_ENERGY_BLAST_DESCRIPTION1 =
    new MessageText(new string[]{"Poison enemy", "LOCALIZE"}, TextController.PORTRAIT_NONE,
    TextController.NAME_NONE);

    public static MessageText SKILL_MAIA_ENERGY_BLAST_DESCRIPTION2 =
    new MessageText(new string[]{"Hit all enemies", "LOCALIZE"}, TextController.PORTRAIT_NONE,
    TextController.NAME_NONE);

    /// <summary>
    /// These entries serve MasaruSlash, whose two descriptions match its crit chance and its
    /// max-point damage boost, in that order.
    /// </summary>
    public static MessageText SKILL_MASARU_SLASH =
    new MessageText(new string[]{"Slash", "LOCALIZE"}, TextController.PORTRAIT_NONE,
    TextController.NAME_NONE);

    public static MessageText SKILL_MASARU_SLASH_DESCRIPTION1 =
    new MessageText(new string[]{"Increase critical chance", "LOCALIZE"}, TextController.PORTRAIT_NONE,
    TextController.NAME_NONE);

    public static MessageText SKILL_MASARU_SLASH_DESCRIPTION2 =
    new MessageText(new string[]{"Increase damage", "LOCALIZE"}, TextController.PORTRAIT_NONE,
    TextController.NAME_NONE);

    /// <summary>
    /// Door and item lines are spoken by Maia, so they carry her normal portrait and NAME_MAIA.
    /// </summary>
    public static MessageText LOCKED_DOOR_PROLOGUE_SMALL = 
    new MessageText(new string[]{"It's locked. I should be able to open it with an access card.",
    "LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_NORMAL, TextController.NAME_MAIA);

    public static MessageText LOCKED_DOOR_PROLOGUE_BIG = 
    new MessageText(new string[]{"This door is locked as well. There must be a way to get it open!",
    "LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_NORMAL, TextController.NAME_MAIA);

    /// <summary>
    /// Lookup is by position, so inserting or reordering entries changes which message an index
    /// returns. Moving this array above the two fields it lists would fill it with nulls, since
    /// those fields would not yet be set.
    /// </summary>
    public static MessageText[] LOCKED_DOOR_MESSAGES =
    {
        LOCKED_DOOR_PROLOGUE_SMALL, //[0]
        LOCKED_DOOR_PROLOGUE_BIG, //[1]
    };

    public static MessageText ITEM_MAIA_LUNCH_FIND = 
    new MessageText(new string[]{"Looks like someone was about to eat.", "LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_NORMAL,
    TextController.NAME_MAIA);

    public static MessageText ITEM_MAIA_LUNCH_TAKE =
    new MessageText(new string[]{"That must be her lunch.", "LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_NORMAL,
    TextController.NAME_MAIA);

    /// <summary>
    /// Same positional lookup as LOCKED_DOOR_MESSAGES; the order of entries and fields carries the
    /// same rule.
    /// </summary>
    public static MessageText[] ITEM_MESSAGES =
    {
        ITEM_MAIA_LUNCH_FIND, //[0]
        ITEM_MAIA_LUNCH_TAKE, //[1]
    };

    /// <summary>
    /// Status texts come in pairs: a short line and a longer _CREDITS line that thanks the player,
    /// one pair per status.
    /// </summary>
    public static MessageText STATUS_KICKSTARTER =
    new MessageText(new string[]{"Twin Moon Galaxy is currently on Kickstarter! View our campaign by clicking the button below.", "LOCALIZE"},
    TextController.PORTRAIT_NONE, TextController.NAME_NONE);

    public static MessageText STATUS_COMPLETE =
    new MessageText(new string[]{"Purchase the full version of Twin Moon Galaxy", "LOCALIZE"},
    TextController.PORTRAIT_NONE, TextController.NAME_NONE);

    public static MessageText STATUS_DEVELOPMENT =
    new MessageText(new string[]{"Twin Moon Galaxy is currently in development", "LOCALIZE"},
    TextController.PORTRAIT_NONE, TextController.NAME_NONE);

    public static MessageText STATUS_UNKNOWN =
    new MessageText(new string[]{"", "LOCALIZE"},
    TextController.PORTRAIT_NONE, TextController.NAME_NONE);

    public static MessageText STATUS_KICKSTARTER_CREDITS =
    new MessageText(new string[]{"Thank you for playing the demo of Twin Moon Galaxy! The game is currently on Kickstarter! View our campaign by clicking the button below.", "LOCALIZE"},
    TextController.PORTRAIT_NONE, TextController.NAME_NONE);

    public static MessageText STATUS_COMPLETE_CREDITS =
    new MessageText(new string[]{"Thank you for playing the demo of Twin Moon Galaxy! To purchase the full version of Twin Moon Galaxy, click the button below.", "LOCALIZE"},
    TextController.PORTRAIT_NONE, TextController.NAME_NONE);

    public static MessageText STATUS_DEVELOPMENT_CREDITS =
    new MessageText(new string[]{"Thank you for playing the demo of Twin Moon Galaxy! The game is currently in development. For more information, click on the button below.", "LOCALIZE"},
    TextController.PORTRAIT_NONE, TextController.NAME_NONE);

    public static MessageText STATUS_UNKNOWN_CREDITS =
    new MessageText(new string[]{"", "LOCALIZE"},
    TextController.PORTRAIT_NONE, TextController.NAME_NONE);
}
