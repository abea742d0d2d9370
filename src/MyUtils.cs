/*
 * Thin static wrappers over PlayerPrefs that add a boolean form stored as 1 or 0.
 */
using UnityEngine;

public class MyUtils : MonoBehaviour {

    public static void SetInt(string key, int value)
    {
        PlayerPrefs.SetInt(key, value);
    }

    public static int GetInt(string key)
    {
        return PlayerPrefs.GetInt(key);
    }

    public static void SetString(string key, string value)
    {
        PlayerPrefs.SetString(key, value);
    }

    public static string GetString(string key)
    {
        return PlayerPrefs.GetString(key);
    }

    public static void SetBool(string key, bool value)
    {
        if (value)
        {
            PlayerPrefs.SetInt(key, 1);
        }

        else
        {
            PlayerPrefs.SetInt(key, 0);
        }
    }

    public static bool GetBool(string key)
    {
        int value = PlayerPrefs.GetInt(key);
        // Only exactly 1 reads true; a missing key returns 0, and any other stored int, such as 2,
        // reads false.
        if (value == 1)
        {
            return true;
        }

        return false;
    }
}
