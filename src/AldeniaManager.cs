using UnityEngine;

/// <summary>
/// Holds the platform SDK (rank and sign-in) and the game's panels for the channel SDKs.
/// </summary>
public class AldeniaManager : MonoBehaviour
{
    public static AldeniaManager instance;

    public AldeniaSDK aldeniaSDK = new AldeniaSDK();

    public IUIInf mUIInf;

    public bool isLandscape = false;

    void Awake()
    {
        instance = this;
    }
}
