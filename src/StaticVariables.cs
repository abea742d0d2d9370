/*
 * Static state shared across scenes, living for the whole app run.
 */
using UnityEngine;

public class StaticVariables : MonoBehaviour
{

    public static bool InjectionFillingReady;

    public static bool ToolAttach;

    public static float YellowMedicineAlpha = 0;

    /// <summary>
    /// 1-based character number; defaults to 2 until a selection is made.
    /// </summary>
    public static int CharacterSelect = 2;

    public static bool InjectionTimeStart;

    public static bool ADDLoad = false;

    /// <summary>
    /// Leaves CharacterSelect and ADDLoad untouched.
    /// </summary>
    public static void resetAllVariables()
    {
        InjectionFillingReady = false;

        ToolAttach = false;

        InjectionTimeStart = false;

        YellowMedicineAlpha = 0;
    }
}
