/*
 * Supplies portrait keys and speaker-name IDs for MessageText, and resolves a speaker ID to a
 * display name for a language. Names live in two 100-slot arrays, one per language, filled lazily:
 * GetName calls InitData on its first use, so explicit initialization is optional. InitData fills
 * only the English array, so for langID 1 every lookup returns null, as it does for NAME_NONE and
 * for any ID without an entry.
 */
using UnityEngine;

public class TextController : MonoBehaviour
{
    //Assume English is 0 for all text and characters, Japanese is 1
    //Make sure to add to this and the DataController InitTextSettings function for new languages
    private static int LANGUAGE_ENGLISH = 0;
    private static int LANGUAGE_JAPANESE = 1;
    private static int MAX_LANGUAGES = 2;
    /// <summary>
    /// Portrait keys are plain strings; PORTRAIT_NONE is the value passed for messages with no
    /// portrait.
    /// </summary>
    public static string PORTRAIT_NONE = "NONE";
    public static string PORTRAIT_CYRUS_WORRIED = "cyrus_worried";
    public static string PORTRAIT_CYRUS_NORMAL_RIGHT = "cyrus_normal_right";
    public static string PORTRAIT_CYRUS_NORMAL_LEFT = "cyrus_normal_left";
    public static string PORTRAIT_GCACAPTAIN_LOOK = "gcacaptain_look";
    public static string PORTRAIT_GCACAPTAIN_READY = "gcacaptain_ready";
    public static string PORTRAIT_GCACAPTAIN_NORMAL = "gcacaptain_normal";
    public static string PORTRAIT_GCASOLDIER_NORMAL = "gcasoldier_normal";
    public static string PORTRAIT_MAIA_NORMAL_ANGRY = "maia_angry";
    public static string PORTRAIT_MAIA_NORMAL_ANNOYED = "maia_annoyed";
    public static string PORTRAIT_MAIA_NORMAL_NORMAL = "maia_normal";
    public static string PORTRAIT_MAIA_NORMAL_PISSED = "maia_pissed";
    public static string PORTRAIT_MAIA_NORMAL_WORRIED = "maia_worried";
    public static string PORTRAIT_THKEMPLOYEE1_GIVE = "thkemployee1_give";
    public static string PORTRAIT_THKEMPLOYEE1_NORMAL = "thkemployee1_normal";
    public static string PORTRAIT_THKEMPLOYEE1_SCARED = "thkemployee1_scared";
    public static string PORTRAIT_VISITOR_CURIOUS = "visitor_curious";
    public static string PORTRAIT_VISITOR_HAPPY = "visitor_happy";
    public static string PORTRAIT_VISITOR_NORMAL = "visitor_normal";
    public static string PORTRAIT_VISITOR_ORDER = "visitor_order";
    public static string PORTRAIT_MASARU_NORMAL = "masaru_normal";
    public static string PORTRAIT_MASARU_SAD = "masaru_sad";
    public static string PORTRAIT_MASARU_HAPPY = "masaru_happy";
    public static string PORTRAIT_MASARU_CALLING = "masaru_calling";
    public static string PORTRAIT_THK_EMPLOYEE_FEMALE_1_NORMAL = "thk_employee_female_normal";
    public static string PORTRAIT_THK_EMPLOYEE_MALE_2_NORMAL = "thk_employee_male_normal";
    public static string PORTRAIT_PRISONER_NORMAL = "prisoner_normal";
    public static string PORTRAIT_PRISONER_CURIOUS = "prisoner_curious";
    public static string PORTRAIT_SCIENTIST_NORMAL = "scientist_normal";
    public static string PORTRAIT_SCIENTIST_PONDER = "scientist_ponder";
    //Instances of characters name
    public static int NAME_NONE = 0;
    public static int NAME_MAIA = 1;
    public static int NAME_SOLDIER = 2;
    public static int NAME_EMPLOYEE = 3;
    public static int NAME_CAPTAIN = 4;
    public static int NAME_CYRUS = 5;
    public static int NAME_WOMAN = 6;
    public static int NAME_DOCTOR = 7;
    public static int NAME_MAN = 8;
    public static int NAME_MASARU = 9;
    private static int MAX_NAMES = 100;
    private static bool dataInit = false;
    private static string[] namesEnglish;
    private static string[] namesJapanese;
    //Must be called before any text used
    public static void InitData()
    {
        // Reallocating discards any earlier contents, so a second call resets both arrays.
        namesEnglish = new string[MAX_NAMES];
        namesJapanese = new string[MAX_NAMES];
        namesEnglish[NAME_MAIA] = "Maia";
        namesEnglish[NAME_SOLDIER] = "Soldier";
        namesEnglish[NAME_EMPLOYEE] = "Employee";
        namesEnglish[NAME_CAPTAIN] = "Captain";
        namesEnglish[NAME_CYRUS] = "Cyrus";
        namesEnglish[NAME_WOMAN] = "Woman";
        namesEnglish[NAME_DOCTOR] = "Doctor";
        namesEnglish[NAME_MAN] = "Man";
        namesEnglish[NAME_MASARU] = "Masaru";
        dataInit = true;
    }
    //Get various instances of character's name, give the langID and speakerID
    public static string GetName(int speakerID, int langID)
    {
        // dataInit stays true afterwards, so InitData runs only once through this path.
        if (!dataInit) {
            InitData();
        }
        // Cases use the literals 0 and 1, matching LANGUAGE_ENGLISH and LANGUAGE_JAPANESE; e.g.
        // GetName(NAME_MAIA, 0) reads namesEnglish[1] and returns "Maia". An unknown langID
        // returns null, and a speakerID outside 0 to 99 throws IndexOutOfRangeException.
        switch (langID)
        {
            case 0:
                return namesEnglish[speakerID];
            case 1:
                return namesJapanese[speakerID];
            default:
                return null;
        }
    }
}
