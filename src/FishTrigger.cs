using UnityEngine;

/// <summary>
/// The fish's collider side: it knows the path control of its fish.
/// </summary>
public class FishTrigger : MonoBehaviour
{
    public FishSplineControl splineControl;

    public bool isTriggered;

    public void SetFishSpineControl(FishSplineControl control, bool triggered)
    {
        splineControl = control;
        isTriggered = triggered;
    }
}
