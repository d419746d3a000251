// The start: it does the engine's part and no more. It builds the objects a scene would hold,
// sets the game going as its boot code would, then runs a few frames.
// Usage: dotnet run --project example -- <channel symbol> [--android]
using System;
using System.IO;
using Howin.Protocol;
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
        BuildRowingObjects();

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
        Build<DeviceLogManager>("DeviceLogManager", manager => { });
        Build<JavaInterface>("JavaInterface", javaInterface => { });
        Build<AldeniaManager>("AldeniaManager", manager => manager.mUIInf = manager.gameObject.AddComponent<UIPanelManager>());
        Build<PaymentManager>("PaymentManager", manager => { });
    }

    /// <summary>
    /// The rowing game's objects, with blank placeholders for art and prefabs.
    /// </summary>
    public static void BuildRowingObjects()
    {
        Build<CameraFollow>("Main Camera", camera =>
        {
            CameraShakeEffects shake = camera.gameObject.AddComponent<CameraShakeEffects>();
            shake.shakeAmplitudeCurve = new AnimationCurve(new Keyframe(0, 1), new Keyframe(1, 0));
            shake.distanceAmplitudeCurve = new AnimationCurve(new Keyframe(0, 1), new Keyframe(1, 0));
        });
        Build<TimeScaleManager>("TimeScaleManager", manager => { });
        Build<GroundManager>("GroundManager", manager => { });
        Build<SpawnManager>("SpawnManager", manager =>
        {
            for (int id = 1; id <= 2; id++)
            {
                manager.prefabs.Add(new SpawnManager.SpawnPrefab { type = SpawnType.Fish, id = id, prefab = FishPrefab(id) });
            }
        });
        Build<FishGameManager>("FishGameManager", manager => { });
        Build<FishSplineManager>("FishSplineManager", manager =>
        {
            HowinSpline spline = new GameObject("Spline").AddComponent<HowinSpline>();
            spline.transform.parent = manager.transform;
            for (int i = 0; i < 3; i++)
            {
                GameObject point = new GameObject("Point" + i);
                point.transform.parent = spline.transform;
                point.transform.localPosition = new Vector3(i, 0, i * 10);
                spline.transList.Add(point.transform);
            }
            manager.spline = new[] { spline };
        });
        Build<FishSpeciesControl>("FishSpawnPoint", control =>
        {
            control.transform.position = new Vector3(5, 0, 40);
            control.fishSpeciesData = new[] { Species(30, 1, 2), Species(100, 2, 1) };
        });
        Build<PowerUp>("PowerUp", powerUp => powerUp.gameObject.AddComponent<Collider>());
    }

    /// <summary>
    /// A placeholder fish: an inactive object whose child holds its collider and path control.
    /// </summary>
    private static GameObject FishPrefab(int id)
    {
        GameObject fish = new GameObject("Fish" + id);
        fish.SetActive(false);
        GameObject body = new GameObject("Body");
        body.transform.parent = fish.transform;
        body.AddComponent<Collider>();
        body.AddComponent<FishSplineControl>();
        return fish;
    }

    private static FishSpeciesData Species(int probability, params int[] fishIdsByBoat)
    {
        return new FishSpeciesData { probability = probability, fishIds = fishIdsByBoat, delayTimeMin = 0.5f, delayTimeMax = 1, runDistanc = 30, curveSpeed = 2 };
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
