using System;
[Serializable]
public class WaveObstacleAttribute
{
    public float swing = 0.5f;

    public UnityEngine.AnimationCurve WaterClip;

    UnityEngine.Vector3 TempPos;

    UnityEngine.Transform Self;

    UnityEngine.Keyframe[] ks;

    /// <summary>
    /// Must run before Update, which reads the stored transform and uses its starting local height
    /// as the baseline.
    /// </summary>
    public void Init(UnityEngine.Transform tr)
    {

        Self = tr;
        TempPos = Self.localPosition;


    }

    public void Update()
    {
        // Sampling at time plus world x+z shifts the phase per position, so objects at different
        // spots bob out of step.
        Self.localPosition
        = new UnityEngine.Vector3(Self.localPosition.x,
        WaterClip.Evaluate(UnityEngine.Time.time + (Self.position.z + Self.position.x)) + TempPos.y,
        Self.localPosition.z);
    }


    [UnityEngine.ContextMenu("GetCurve")]
    public void GetCurve()
    {

        // Five keys at times 0 to 1 in 0.25 steps, with values 0, 0.5, about 0, -0.5, about 0.
        ks = new UnityEngine.Keyframe[5];
        for (int i = 0; i < ks.Length; i++)
            ks[i] = new UnityEngine.Keyframe(i * 0.25f, UnityEngine.Mathf.Sin((float)Math.PI / 2 * i) * 0.5f);

        WaterClip = new UnityEngine.AnimationCurve(ks);
        WaterClip.preWrapMode = UnityEngine.WrapMode.PingPong;
        WaterClip.postWrapMode = UnityEngine.WrapMode.PingPong;
        // Drops the near-zero key at time 0.5.
        WaterClip.RemoveKey(2);
    }


}
