using System.Collections.Generic;
using System.IO;
using CommLib;
using Newtonsoft.Json;
using UnityEngine;

/// <summary>
/// Configs are JSON files named after the config, in the Config folder under the data path.
/// </summary>
public class FileUtil
{
    private static Dictionary<string, CallBack_Void_S> mUpdateCallbacks = new Dictionary<string, CallBack_Void_S>();

    private static string GetPath(string name)
    {
        return Path.Combine(Application.persistentDataPath, "Config", name + ".json");
    }

    public static bool HasCfg(string name)
    {
        return File.Exists(GetPath(name));
    }

    /// <summary>
    /// Fills value from the config's file; without a file, value stays as it was.
    /// </summary>
    public static void loadConfig<T>(string name, ref T value)
    {
        if (HasCfg(name))
        {
            value = JsonConvert.DeserializeObject<T>(File.ReadAllText(GetPath(name)));
        }
    }

    /// <summary>
    /// Loads the config and keeps callback, which is called once, when the config is next written.
    /// </summary>
    public static void loadConfig<T>(string name, ref T value, CallBack_Void_S callback)
    {
        mUpdateCallbacks[name] = callback;
        loadConfig<T>(name, ref value);
    }

    public static void writeConfigToFile<T>(string name, T value)
    {
        string path = GetPath(name);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllText(path, JsonConvert.SerializeObject(value, Formatting.Indented));

        CallBack_Void_S callback;
        if (mUpdateCallbacks.TryGetValue(name, out callback))
        {
            mUpdateCallbacks.Remove(name);
            callback(name);
        }
    }
}
