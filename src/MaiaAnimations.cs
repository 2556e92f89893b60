/*
 * Names the animation numbers 6 through 12 in sequence so callers can refer to them by name.
 */
using UnityEngine;

public class MaiaAnimations : MonoBehaviour
{
    public static int LOOK_AT_ARM = 6;
    public static int STOP_LOOK_AT_ARM = 7;
    public static int LOOK_AROUND = 8;
    public static int GRAB_ARM = 9;
    public static int START_TYPING = 10;
    public static int TYPING_LOOP = 11;
    public static int STOP_TYPING = 12;
}
