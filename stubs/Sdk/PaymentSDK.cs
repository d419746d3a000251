// Stand-in for the payment SDK (billing), not the SDK itself: nothing is ever paid through it,
// and exitGame asks the engine to quit.
using UnityEngine;

public class PaymentSDK
{
    public void exitGame()
    {
        Application.Quit();
    }
}
