/*
 * Global static state: four flags and two death counters, shared by any code that reads or writes
 * them. Nothing here resets them.
 */
using UnityEngine;

public class CommonData
{
    public static bool flag0 = false;
    public static bool flag1 = false;
    public static bool flag2 = false;
    public static bool flag3 = false;

    public static int deadCount = 0;
    public static int group2DeadCount = 0;
}
