/*
 * Serializable plain data: two ranks, a distance and a speed range.
 */
using UnityEngine;

[System.Serializable]
public class RewardNpcRunInfo
{
    public int frontPlayerRank;
    public int behindPlayerRank;
    public float maxDistance;
    public float minSpeed;
    public float maxSpeed;
}
