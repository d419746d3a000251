using UnityEngine;

public class GroundManager : MonoBehaviour
{
    public static GroundManager instance;

    /// <summary>
    /// The player's boat; it picks the fish of each species.
    /// </summary>
    public int boatType = 0;

    void Awake()
    {
        instance = this;
    }
}
