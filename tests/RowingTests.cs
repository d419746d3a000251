/*
 * Builds the rowing scene for each test and steps it frame by frame. It covers camera shake and
 * the follow offset, the fish spawn point's choice, reuse and tracking, the spawn point's
 * inspector buttons, the power-up trigger, the time scale tween and the wave obstacle curve.
 */
using System.Linq;
using System.Reflection;
using Howin.Protocol;
using UnityEngine;
using Xunit;

public class RowingTests : EngineTest
{
    public RowingTests()
    {
        Scene.BuildRowingObjects();
    }

    private static T Find<T>(string name) where T : Component
    {
        return GameObject.Find(name).GetComponent<T>();
    }

    [Fact]
    public void ShakeMovesTheCameraForItsLengthThenStops()
    {
        CameraShakeEffects shake = Find<CameraShakeEffects>("Main Camera");
        // A flat amplitude curve of 1 keeps the strength constant. The camera's distance from the
        // origin must equal shakeOffset, and six more frames end the 0.1 shake and bring both back
        // to zero.
        shake.shakeAmplitudeCurve = new AnimationCurve(new Keyframe(0, 1), new Keyframe(1, 1));
        Engine.Frame();
        shake.MediumCameraShake(0.1f);
        Engine.Frame();
        float moved = shake.transform.position.magnitude;
        Assert.InRange(moved, 0.01f, 0.75f);
        Assert.Equal(moved, Find<CameraFollow>("Main Camera").shakeOffset.magnitude, 4);
        for (int i = 0; i < 6; i++)
        {
            Engine.Frame();
        }
        Assert.Equal(0, Find<CameraFollow>("Main Camera").shakeOffset.magnitude);
        Assert.Equal(0, shake.transform.position.magnitude, 4);
    }

    [Fact]
    public void DistanceShakeIsScaledByTheDistanceCurve()
    {
        CameraShakeEffects shake = Find<CameraShakeEffects>("Main Camera");
        shake.shakeAmplitudeCurve = new AnimationCurve(new Keyframe(0, 1), new Keyframe(1, 1));
        // The camera is 100 from the source and the range is 200, so the ratio is 0.5. The linear
        // curve keeps it at 0.5, so the offset should match a direct shake called with 0.5 in a
        // rebuilt scene.
        shake.distanceAmplitudeCurve = new AnimationCurve(new Keyframe(0, 0), new Keyframe(1, 1));
        shake.transform.position = new Vector3(0, 0, 100);
        Engine.Frame();
        shake.ShakeCameraByDistance(Vector3.zero, 200, 1, 1);
        Engine.Frame();
        float byDistance = Find<CameraFollow>("Main Camera").shakeOffset.magnitude;

        Engine.Reset();
        Scene.BuildRowingObjects();
        shake = Find<CameraShakeEffects>("Main Camera");
        shake.shakeAmplitudeCurve = new AnimationCurve(new Keyframe(0, 1), new Keyframe(1, 1));
        Engine.Frame();
        shake.ShakeCamera(0.5f, 1);
        Engine.Frame();
        Assert.Equal(Find<CameraFollow>("Main Camera").shakeOffset.magnitude, byDistance, 4);
    }

    [Fact]
    public void SpawnPointShowsTheFishOfTheBoat()
    {
        FishSpeciesControl point = Find<FishSpeciesControl>("FishSpawnPoint");
        // Fixing both delay bounds at 0.7 removes the random delay, and zero probability for
        // species 0 leaves species 1.
        point.fishSpeciesData[1].delayTimeMin = point.fishSpeciesData[1].delayTimeMax = 0.7f;
        GroundManager.instance.boatType = 1;
        point.fishSpeciesData[0].probability = 0;
        point.Show();

        FishSplineControl fish = point.splineControl;
        Assert.Equal((1, FishCreatType.道路), (fish.fishId, fish.creatType));
        Assert.Equal((30f, 0.7f), (fish.runDistanc, fish.delayTime));
        Assert.Equal(point.transform.position.z, fish.transform.position.z);
        FishTrigger trigger = fish.GetComponent<FishTrigger>();
        Assert.Same(fish, trigger.splineControl);

        // While the first fish's parent is active, Show spawns a new fish and both are tracked.
        // Once that parent is inactive, Show reuses the fish and its trigger, and the count stays
        // 2.
        point.Show();
        Assert.NotSame(fish, point.splineControl);
        Assert.Equal(2, FishGameManager.instance.fixedFish.Count);

        fish.transform.parent.gameObject.SetActive(false);
        point.Show();
        Assert.Same(fish, point.splineControl);
        Assert.Same(trigger, fish.GetComponent<FishTrigger>());
        Assert.Equal(2, FishGameManager.instance.fixedFish.Count);
    }

    [Fact]
    public void NoFishIsTrackedUnlessOneWithAPathSpawns()
    {
        FishSpeciesControl point = Find<FishSpeciesControl>("FishSpawnPoint");
        point.fishSpeciesData[1].probability = 0;
        point.fishSpeciesData[0].probability = 0;
        point.Show();
        Assert.Null(point.splineControl);
        Assert.Empty(FishGameManager.instance.fixedFish);

        GameObject pathless = new GameObject("Fish3");
        pathless.SetActive(false);
        pathless.AddComponent<Collider>();
        // This prefab has only a Collider, and both listed ids are 3. The clone it spawns is
        // shown, but it is neither set as the point's spline control nor tracked.
        SpawnManager.Instance.prefabs.Add(new SpawnManager.SpawnPrefab { type = SpawnType.Fish, id = 3, prefab = pathless });
        point.fishSpeciesData[0].probability = 100;
        point.fishSpeciesData[0].fishIds = new[] { 3, 3 };
        point.Show();
        Assert.True(GameObject.Find("Fish3(Clone)").activeSelf);
        Assert.Null(point.splineControl);
        Assert.Empty(FishGameManager.instance.fixedFish);
    }

    [Fact]
    public void InspectorButtonsMoveTheSplineOntoTheSpawnPoint()
    {
        FishSpeciesControl point = Find<FishSpeciesControl>("FishSpawnPoint");
        // Pressing LookSpline1 moves the first point of spline 0 onto the spawn point, compared as
        // strings. With the spline manager inactive, pressing the first button logs through
        // Debug.LogError.
        HowinInspectorButtonAttribute[] buttons = typeof(FishSpeciesControl).GetField("fishDataInd").GetCustomAttributes<HowinInspectorButtonAttribute>().ToArray();
        Assert.Equal(2, buttons.Length);
        buttons.First(b => b.method == "LookSpline1").Press(point);
        HowinSpline spline = Find<FishSplineManager>("FishSplineManager").spline[0];
        Assert.Equal(point.transform.position.ToString(), spline.transList[0].position.ToString());

        GameObject.Find("FishSplineManager").SetActive(false);
        Assert.Contains("[Error] 找不到路径管理器", Capture(() => buttons[0].Press(point)));
    }

    [Fact]
    public void PowerUpIsHiddenByThePlayerOnly()
    {
        GameObject powerUp = GameObject.Find("PowerUp");
        Collider other = new GameObject("Rock").AddComponent<Collider>();
        // A collider without the Player tag leaves the power-up active, and one tagged Player
        // hides it.
        powerUp.SendMessage("OnTriggerEnter", other, SendMessageOptions.DontRequireReceiver);
        Assert.True(powerUp.activeSelf);
        other.tag = "Player";
        powerUp.SendMessage("OnTriggerEnter", other, SendMessageOptions.DontRequireReceiver);
        Assert.False(powerUp.activeSelf);
    }

    [Fact]
    public void TimeScaleTweensToItsTargetAndStops()
    {
        TimeScaleManager manager = Find<TimeScaleManager>("TimeScaleManager");
        manager.TweenTo(0, 0.5f);
        Engine.Frame();
        Engine.Frame();
        Assert.Equal(0.25f, Time.timeScale);
        // Once the target is reached the tween stops writing, so a manual 0.8 survives the next
        // frame.
        manager.TweenTo(0.5f, 1);
        Engine.Frame();
        Assert.Equal(0.5f, Time.timeScale);
        Time.timeScale = 0.8f;
        Engine.Frame();
        Assert.Equal(0.8f, Time.timeScale);
        manager.Reset(false);
        Assert.Equal(1f, Time.timeScale);

        manager.TweenTo(0, 0.5f);
        Engine.Frame();
        // A reset in the middle of a tween stops it. A 0.1 tween run for 200 frames ends exactly
        // at 0 and then leaves the scale alone.
        manager.Reset(false);
        Engine.Frame();
        Assert.Equal(1f, Time.timeScale);
        manager.TweenTo(0, 0.1f);
        for (int i = 0; i < 200; i++)
        {
            Engine.Frame();
        }
        Assert.Equal(0f, Time.timeScale);
        Time.timeScale = 0.8f;
        Engine.Frame();
        Assert.Equal(0.8f, Time.timeScale);
    }

    [Fact]
    public void WaveObstacleBobsOnItsCurve()
    {
        WaveObstacleAttribute wave = new WaveObstacleAttribute();
        wave.GetCurve();
        Assert.Equal(new[] { 0f, 0.25f, 0.75f, 1f }, wave.WaterClip.keys.Select(k => k.time));
        Assert.Equal(new[] { 0f, 0.5f, -0.5f }, wave.WaterClip.keys.Take(3).Select(k => (float)System.Math.Round(k.value, 4)));
        Assert.Equal(0, wave.WaterClip.keys[3].value, 4);
        // 1.25 gives -0.5, the key value at 0.75, which is 1.25 mirrored about 1.
        Assert.Equal(-0.5f, wave.WaterClip.Evaluate(1.25f), 4);

        Transform obstacle = new GameObject("Obstacle").transform;
        obstacle.localPosition = new Vector3(0, 2, 0);
        // From a starting height of 2, a 0.25 frame adds the curve's 0.5 and gives 2.5.
        wave.Init(obstacle);
        Engine.Frame(0.25f);
        wave.Update();
        Assert.Equal(2.5f, obstacle.localPosition.y, 4);
    }
}
