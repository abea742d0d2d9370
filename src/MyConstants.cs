/*
 * Collects shared names for saved settings and progress, two move-back speed values and the
 * external page addresses opened by the menu scripts.
 */
using UnityEngine;

public class MyConstants {

	 //keys for storing data in local phone storage
    public static readonly string KEY_SOUND = "keysound";
    /// <summary>
    /// Key names are plain strings passed to PlayerPrefs, so changing one loses values saved under
    /// the old name.
    /// </summary>
    public static readonly string SFX_KEY_SOUND = "SfxKeySound";
    public static readonly string KEY_IS_APP_LAUNCHED_FIRST_TIME = "isapplaunchedfirsttime";
    public static readonly string KEY_NO_ADS = "NoAds";
   
    
    //keys for storing data in local phone storage
    public static readonly string LEVEL = "Level";

    public static readonly string SELECTED_CHARACTER = "SelectedCharacter";

    public static readonly string SELECTED_LEVEL = "SelectedLevel";

    public static readonly string LEVEL_2_UNLOCK = "level_1_unlock";
    public static readonly string LEVEL_3_UNLOCK = "level_3_unlock";
    public static readonly string LEVEL_4_UNLOCK = "level_4_unlock";
    public static readonly string LEVEL_5_UNLOCK = "level_5_unlock";

    public static readonly string CHAR_1_UNLOCK = "char_unlock_1";
    public static readonly string CHAR_2_UNLOCK = "char_unlock_2";
    public static readonly string CHAR_3_UNLOCK = "char_unlock_3";
    public static readonly string CHAR_4_UNLOCK = "char_unlock_4";
    public static readonly string CHAR_5_UNLOCK = "char_unlock_5";

    /// <summary>
    /// Shared speed values held as readonly floats, so no script can reassign them.
    /// </summary>
    public static readonly float moveBackSpeed = 0.2f;
    public static readonly float moveBackSpeedMain = 0.2f;

    public static readonly string RATE_CLICKED = "RateClicked";    
    public static readonly string CHAACTER_1 = "Character1";
    public static readonly string CHAACTER_2 = "Character2";
    public static readonly string CHAACTER_3 = "Character3";
    /// <summary>
    /// Unlike the readonly keys above, these three addresses are plain static fields and can be
    /// reassigned at runtime; MainMenuScript and SettingsButton pass them to Application.OpenURL.
    /// </summary>
    public static string MORE_APPS_URL = "https://play.google.com/store/apps/developer?id=Sample+Kids+Studio";
    public static string RATEAPP_URL = "https://play.google.com/store/apps/details?id=com.samplestudio.kids.littlebaby.injection.doctorsimulator.bloodtest";
    public static string PRIVACYAPP_URL = "http://samplestudio.example/privacy.html";
}
