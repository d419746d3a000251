using System.Collections.Generic;
using UnityEngine;

public class FishGameManager : MonoBehaviour
{
    public static FishGameManager instance;

    /// <summary>
    /// The fixed fish shown in the game, each once.
    /// </summary>
    public List<FishSplineControl> fixedFish = new List<FishSplineControl>();

    void Awake()
    {
        instance = this;
    }

    public void AddFish(FishSplineControl fish)
    {
        if (!fixedFish.Contains(fish))
        {
            fixedFish.Add(fish);
        }
    }
}
