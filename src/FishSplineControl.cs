using UnityEngine;

public enum FishCreatType
{
    道路
}

/// <summary>
/// Runs a fish along its path with the settings its species gives.
/// </summary>
public class FishSplineControl : MonoBehaviour
{
    public int fishId;
    public FishCreatType creatType;

    public int splineInd;
    public float posGap;
    public float timeGap;

    public float delayTimeMin;
    public float delayTimeMax;
    public float runDistanc;
    public float curveSpeed;

    public float leaveDistanc;
    public float leaveMin;
    public float leaveMax;
    public float leaveRotTimeMin;
    public float leaveRotTimeMax;

    public float leaveDisTimeMin;
    public float leaveDisTimeMax;

    public Vector3 leaveDir;

    /// <summary>
    /// Time the fish waits before it starts to run.
    /// </summary>
    public float delayTime;

    public void Show()
    {
        delayTime = Random.Range(delayTimeMin, delayTimeMax);
    }
}
