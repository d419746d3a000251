/*
 * Serializable plain data: a money cap and a time range.
 */
using UnityEngine;

[System.Serializable]
public class RewardShotItemInfo
{
    public int     maxMoney;
    public float   minTime;
    public float   maxTime;
}
