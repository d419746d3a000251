// The start: it does the engine's part and no more. It builds the objects a scene would hold,
// sets the game going as its boot code would, then runs a few frames.
// Usage: dotnet run --project example -- <channel symbol> [--android]
using System;
using System.IO;
using UnityEngine;

public static class Scene
{
    public static void Main(string[] args)
    {
        Application.persistentDataPath = Path.Combine(AppContext.BaseDirectory, "data");
        if (Array.IndexOf(args, "--android") >= 0)
        {
            Application.platform = RuntimePlatform.Android;
        }
        BuildChannelObjects(args.Length > 0 ? args[0] : "");

        SDKManager.Instance.Initialize();
        PayConfigManager.Initialize();
        for (int i = 0; i < 3; i++)
        {
            Engine.Frame();
        }
    }

    /// <summary>
    /// The channel layer's objects, as the scene holds them.
    /// </summary>
    public static void BuildChannelObjects(string scriptDefineSymbol)
    {
        Build<SDKManager>("SDKManager", manager => manager.scriptDefineSymbol = scriptDefineSymbol);
        Build<DevieceLogManager>("DevieceLogManager", manager => { });
        Build<JavaInterface>("JavaInterface", javaInterface => { });
        Build<AldeniaManager>("AldeniaManager", manager => manager.mUIInf = manager.gameObject.AddComponent<UIPanelManager>());
        Build<PaymentManager>("PaymentManager", manager => { });
    }

    /// <summary>
    /// An object stays inactive until its Inspector values are set, so Awake sees them.
    /// </summary>
    private static T Build<T>(string name, Action<T> setInspector) where T : Component, new()
    {
        GameObject gameObject = new GameObject(name);
        gameObject.SetActive(false);
        T component = gameObject.AddComponent<T>();
        setInspector(component);
        gameObject.SetActive(true);
        return component;
    }
}
