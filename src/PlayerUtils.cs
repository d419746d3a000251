using UnityEngine;

/// <summary>
/// The player's saved strings, over PlayerPrefs.
/// </summary>
public class PlayerUtils
{
    public static string GetString(string key, string defaultValue)
    {
        return PlayerPrefs.GetString(key, defaultValue);
    }

    public static void Save(string key, string value)
    {
        PlayerPrefs.SetString(key, value);
        PlayerPrefs.Save();
    }
}
