using UnityEngine;

/// <summary>
/// The camera: each frame the shake offset is added to its position in place of the last one.
/// </summary>
public class CameraFollow : MonoBehaviour
{
    public Vector3 shakeOffset;

    private Vector3 appliedOffset;

    void LateUpdate()
    {
        transform.position += shakeOffset - appliedOffset;
        appliedOffset = shakeOffset;
    }
}
