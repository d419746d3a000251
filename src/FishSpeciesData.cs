using System;
using UnityEngine;

/// <summary>
/// One species a fish spawn point may show: its chance, its fish for each boat type, and the
/// path settings its fish take.
/// </summary>
[Serializable]
public class FishSpeciesData
{
    public int probability;
    public int[] fishIds;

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
}
