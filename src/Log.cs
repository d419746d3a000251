using UnityEngine;

/// <summary>
/// The game's log: d for information, e for errors, both through Debug.
/// </summary>
public class Log
{
    public static void d(string msg)
    {
        Debug.Log(msg);
    }

    public static void e(string msg)
    {
        Debug.LogError(msg);
    }
}
