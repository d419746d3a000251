/*
 * Reports numbered progress steps to an Android Java logging class through a singleton that
 * survives scene loads. Each Send method passes a fixed step number to sendStepLog. sendStepLog
 * returns without sending off Android, when NeedSendStep refuses, or when the Java class was not
 * loaded, and it swallows any exception. NeedSendStep builds a key from the saved appLog value.
 * SendStartGameStep saves 1 under that key, which stops later steps while appLog stays the same.
 */
using UnityEngine;

/// <summary>
/// 设备日志统计管理
/// </summary>
public class DeviceLogManager : MonoBehaviour {

    #region 单例
    private static DeviceLogManager _instance = null;
    public static DeviceLogManager instance
    {
        get
        {
            if (_instance == null)
            {
                // Reading instance before any Awake has run creates the object here; AddComponent
                // runs Awake, which then sets _instance itself.
                _instance = new GameObject("DeviceLogManager").AddComponent<DeviceLogManager>();
            }
            return _instance;
        }
    }
    #endregion

    private AndroidJavaClass mCls;
    public int appId = 226;
    /// <summary>
    /// Stays -1 until NeedSendStep reads a non-empty appLog; a non-numeric appLog makes TryParse
    /// set it to 0.
    /// </summary>
    private int curFlag = -1;
    void Awake()
    {
        _instance = this;
        Log.d("DeviceLogManager Awake");
        DontDestroyOnLoad(this.gameObject);
        if (Application.platform == RuntimePlatform.Android)
        {
            mCls = new AndroidJavaClass("com.quatanex.logsdk.LogSDK");
            Log.e("mCls === " + mCls);
        }
    }

    public void sendStepLog(int step)//调用java函数
    {
        try{
            if (Application.platform != RuntimePlatform.Android)
            {
                return;
            }
            //step统计日志第一个参数是步骤,第二个参数是appId
            if (!NeedSendStep())
            {
                return;
            }
            if (mCls == null)
            {
                return;
            }
            using (AndroidJavaClass jcls = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            {
                using (AndroidJavaObject jobj = jcls.GetStatic<AndroidJavaObject>("currentActivity"))
                {
                    mCls.CallStatic("sendLog", jobj,step,appId);
                }
            }
        }
        catch{
        }
    }

    public bool NeedSendStep()//用来判断是不是要发成功,flag值为1的时他是不要发送
    {
        //是否发送服务器激活,appLog没有值的话,默认front发送数据，有值的话,就是取值进行处理
        string _str=PlayerUtils.GetString("appLog","");
        // Example: appLog "3" sets curFlag to 3, so the next lookup uses key appLog_3; an empty
        // appLog keeps the key appLog_-1.
        if(!string.IsNullOrEmpty(_str)){
            int.TryParse(_str,out curFlag);
        }
        //获取壳里发的数据，如果有值，是不是要激活
        int flag = -1;
        _str=PlayerUtils.GetString("appLog_"+curFlag,"");
        if(!string.IsNullOrEmpty(_str)){
            int.TryParse(_str,out flag);
            // Stored values of 0 or less, and non-numbers (parsed as 0), still allow sending; the
            // 1 saved by SendStartGameStep stops it.
            return flag <= 0;
        }
        return true;
    }

    public void SendEnterGameStep()
    {
        sendStepLog(1);
    }

    public void SendLoadingStart()        //let_load开始函数调用，1
    {
        sendStepLog(2);
    }

    public void SendLoadingFinish()         //let_load结束函数调用，2
    {
        sendStepLog(3);
    }

    public void SendFinish()
    {
        sendStepLog(13);
    }

    public void SendLoadingGameStep()
    {
        sendStepLog(14);
    }

    public void SendStartGameStep()
    {
        sendStepLog(15);
        //发送游戏内统计激活值
        PlayerUtils.Save("appLog_" + curFlag, "1");
    }
}
