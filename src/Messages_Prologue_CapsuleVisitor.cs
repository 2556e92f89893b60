/*
 * Holds the dialogue of one prologue scene between Maia and a visitor by an escape pod, as static
 * MessageText entries in the same language-indexed form as Messages_General. Visitor lines carry a
 * visitor portrait and NAME_WOMAN, Maia's lines carry one of her portraits and NAME_MAIA, and the
 * portrait varies with the tone of each line. The field order follows the exchange as written, but
 * nothing here enforces it.
 */
using UnityEngine;

public class Messages_Prologue_CapsuleVisitor : MonoBehaviour
{
    public static MessageText VISITOR_HELP_YOU = 
    new MessageText(new string[]{"Hello. Can I help you?", "LOCALIZE"}, TextController.PORTRAIT_VISITOR_NORMAL,
    TextController.NAME_WOMAN);

    /// <summary>
    /// The line ends with a dash, so the next line cuts Maia off mid-sentence.
    /// </summary>
    public static MessageText MAIA_USE_POD =
    new MessageText(new string[]{"I need to use that escape pod. I’m-", "LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_NORMAL, 
    TextController.NAME_MAIA);

    /// <summary>
    /// The two GADREMUS lines carry PORTRAIT_NONE and NAME_NONE. GetName(NAME_NONE, ...) returns
    /// null because InitData leaves index 0 empty, so TextController supplies no speaker name for
    /// them.
    /// </summary>
    public static MessageText GADREMUS_MAIA =
    new MessageText(new string[]{"Maia...", "LOCALIZE"}, TextController.PORTRAIT_NONE,
     TextController.NAME_NONE);

    public static MessageText GADREMUS_ALMOST_THERE =
    new MessageText(new string[]{"I am behind that door... Hurry!", "LOCALIZE"}, TextController.PORTRAIT_NONE,
     TextController.NAME_NONE);

    public static MessageText MAIA_FIND_YOU =
    new MessageText(new string[]{"Behind that door?", "LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_WORRIED,
    TextController.NAME_MAIA);

    public static MessageText VISITOR_YES =
    new MessageText(new string[]{"Umm... Yes?", "LOCALIZE"}, TextController.PORTRAIT_VISITOR_CURIOUS,
    TextController.NAME_WOMAN);

    public static MessageText MAIA_CAN_OPEN_DOOR =
    new MessageText(new string[]{"Do you know how to open the big door over there?", "LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_NORMAL,
    TextController.NAME_MAIA);

    /// <summary>
    /// The lunch asked for here is the subject of ITEM_MAIA_LUNCH_FIND and ITEM_MAIA_LUNCH_TAKE in
    /// Messages_General.
    /// </summary>
    public static MessageText VISITOR_LEFT_LUNCH =
    new MessageText(new string[]{"I could help you, but I’m really hungry! I left my lunch on the table in the dining room. Could you get it for me?", "LOCALIZE"}
    , TextController.PORTRAIT_VISITOR_ORDER,
    TextController.NAME_WOMAN);

    public static MessageText MAIA_FIND_LUNCH =
    new MessageText(new string[]{"I will get your lunch, and then you will open the door for me!", "LOCALIZE"}, 
    TextController.PORTRAIT_MAIA_NORMAL_ANNOYED,
    TextController.NAME_MAIA);

    public static MessageText VISITOR_HAVE_LUNCH =
    new MessageText(new string[]{"Do you have my lunch?", "LOCALIZE"}, TextController.PORTRAIT_VISITOR_CURIOUS,
    TextController.NAME_WOMAN);

    public static MessageText VISITOR_LIFE_SAVER =
    new MessageText(new string[]{"You’re a life saver!", "LOCALIZE"}, TextController.PORTRAIT_VISITOR_HAPPY,
    TextController.NAME_WOMAN);

    public static MessageText MAIA_OPEN_DOOR_NOW =
    new MessageText(new string[]{"Can you open the door now?", "LOCALIZE"}, TextController.PORTRAIT_MAIA_NORMAL_ANNOYED,
    TextController.NAME_MAIA);

    public static MessageText VISITOR_SURE_MOMENT =
    new MessageText(new string[]{"Sure, just a moment.", "LOCALIZE"}, TextController.PORTRAIT_VISITOR_CURIOUS,
    TextController.NAME_WOMAN);

    /// <summary>
    /// These last four visitor lines all use PORTRAIT_VISITOR_NORMAL.
    /// </summary>
    public static MessageText VISITOR_HERE_GOES =
    new MessageText(new string[]{"Here goes nothing!", "LOCALIZE"}, TextController.PORTRAIT_VISITOR_NORMAL,
    TextController.NAME_WOMAN);

    public static MessageText VISITOR_THERE =
    new MessageText(new string[]{"There!", "LOCALIZE"}, TextController.PORTRAIT_VISITOR_NORMAL,
    TextController.NAME_WOMAN);

    public static MessageText VISITOR_ACTUALLY =
    new MessageText(new string[]{"Actually there was a button right here to unlock the door.", "LOCALIZE"}, TextController.PORTRAIT_VISITOR_NORMAL,
    TextController.NAME_WOMAN);

    public static MessageText VISITOR_LIKE_TO_STAND =
    new MessageText(new string[]{"I like to stand near the escape pod. It’s the safest place on this station!", "LOCALIZE"}, TextController.PORTRAIT_VISITOR_NORMAL,
    TextController.NAME_WOMAN);
}
