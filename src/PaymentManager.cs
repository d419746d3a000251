using UnityEngine;

/// <summary>
/// Holds the payment SDK.
/// </summary>
public class PaymentManager : MonoBehaviour
{
    public static PaymentManager instance;

    public PaymentSDK paymentSdk = new PaymentSDK();

    void Awake()
    {
        instance = this;
    }
}
