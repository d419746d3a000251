/*
 * Hides this object when a collider tagged Player enters its trigger.
 */
using UnityEngine;

public class PowerUp : MonoBehaviour
{
    private void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player")
            gameObject.SetActive(false);
    }
}
