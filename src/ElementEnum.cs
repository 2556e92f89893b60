using UnityEngine;

/// <summary>
/// Integer element codes. The stored values matter, so renumbering changes saved or configured
/// data.
/// </summary>
public class ElementEnum : MonoBehaviour
{
    //This class holds the various Element types
    public static int NONE = 0;
    public static int ALIEN = 1;
    public static int ROBOT = 2;
}
