/*
 * Receives payment results as strings sent to this persistent object and passes each one to
 * OnPayResultHandle subscribers as a charge id, with -1 for paycode and itemsId.
 */
using UnityEngine;



public class JavaInterface : MonoBehaviour
{
    public static JavaInterface self;
    public delegate void OnPayHandleResult(int chargeId, int paycode, int itemsId);

    private OnPayHandleResult onPayResultHandle;

    public event OnPayHandleResult OnPayResultHandle
    {
        add
        {
            this.onPayResultHandle += value;
        }


        remove
        {
            this.onPayResultHandle -= value;
        }
    }

    public void testSuccess(int chargeId){
        // Goes through SendMessage, so handleResult runs the same way an outside message would.
        SendMessage("handleResult", chargeId.ToString(), SendMessageOptions.DontRequireReceiver);
    }

    void Awake()
    {
        self = this;
        DontDestroyOnLoad(gameObject);
    }
    public void handleResult(string result)
    {
        // Non-integer text yields -1; "12" is delivered as (12, -1, -1).
        int chargeId = int.TryParse(result, out int parsed) ? parsed : -1;
        Log.d("handleResult|||||||||||||||| : " + result + "__" + chargeId + "__" + onPayResultHandle);

            if (this.onPayResultHandle != null)
            {
                onPayResultHandle(chargeId, -1,-1);
            }
    }

}
