// Stand-in for the platform SDK (rank and sign-in service), not the SDK itself: it records what
// the game hands it.
using System.Collections.Generic;
using UnityEngine;

public class AldeniaSDK
{
    public readonly List<int> rankData = new List<int>();
    public readonly List<string> oldRanks = new List<string>();

    public AndroidJavaClass GetSDKJavaClass()
    {
        return new AndroidJavaClass("com.aldenia.sdk.AldeniaSDK");
    }

    public void addRankData(int score)
    {
        rankData.Add(score);
        Debug.Log("addRankData " + score);
    }

    public void openOldRank(string text, string role)
    {
        oldRanks.Add(text + "," + role);
        Debug.Log("openOldRank " + text + "," + role);
    }
}
