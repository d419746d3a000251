using Howin.Protocol;
using UnityEngine;

/// <summary>
/// The fish paths of the level, indexed by FishSpeciesData.splineInd.
/// </summary>
public class FishSplineManager : MonoBehaviour
{
    public HowinSpline[] spline;
}
