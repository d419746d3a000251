/*
 * Chooses and drives the Android SDK wrapper for the build's channel. SDKManager.Initialize maps
 * scriptDefineSymbol to an SDKType and asks SDKFactory for a matching SDKInstance. It records the
 * channel in GameDataManager and calls Init only on Android. Init fills the shared mJavaClass
 * handle, and later Login, ad and rank calls run through it, most of them skipping the Java call
 * when it is null. SDKInstance supplies defaults that mostly do nothing or return false, and each
 * subclass overrides only what its channel needs.
 */
using UnityEngine;

/// <summary>
/// Defaults: pay, buy, Login and OnGamePause do nothing, the ad methods return false, and ranking
/// and exit are passed on to AldeniaManager and PaymentManager.
/// </summary>
public class SDKInstance {

    protected AndroidJavaClass _mJavaClass;

    /// <summary>
    /// 初始化SDK
    /// </summary>
    public virtual void Init() {
        // The base Init takes the Java class from AldeniaManager's SDK instead of loading one by
        // name; subclasses that do not override Init get this handle.
        _mJavaClass = AldeniaManager.instance.aldeniaSDK.GetSDKJavaClass();
    }

    public AndroidJavaClass mJavaClass {
        get {
            return _mJavaClass;
        }

        set {
            _mJavaClass = value;
        }
    }

    /// <summary>
    /// 购物接口
    /// </summary>
    /// <param name="cash">Cash.</param>
    /// <param name="number">Number.</param>
    /// <param name="source">source</param>
    public virtual void pay(int cash, int number, string props, int source = 1) {
    }

    /// <summary>
    /// 购物接口(Title修改，金币及钻石的支付)
    /// </summary>
    /// <param name="name">商品名</param>
    /// <param name="number">商品数量</param>
    /// <param name="coinType">所需购买的货币类型</param>
    /// <param name="coin">所需购买的数量</param>
    public virtual void buy(string name, int number, string coinType, int coin) {

    }

    /// <summary>
    /// 登录接口
    /// </summary>
    public virtual void Login() {

    }

    /// <summary>
    /// 显示排行榜,
    /// 备注:非Qihoo，WDJ版本此接口不执行
    /// </summary>
    /// <param name="defaultPanelName">Default panel name.</param>
    public virtual bool ShowRank(string defaultPanelName = "RankUI") {

        // The panel opens only when mUIInf is set, yet false is returned either way;
        // WandoujiaSDKInstance returns true when it shows its own rank.
        if (AldeniaManager.instance.mUIInf != null) {
            AldeniaManager.instance.mUIInf.ShowPanel(defaultPanelName);
        }
        return false;
    }

    /// <summary>
    /// 提交得分.
    /// </summary>
    /// <param name="score">Score.</param>
    public virtual void SubmitScore(int score) {

        AldeniaManager.instance.aldeniaSDK.addRankData(score);
    }

    /// <summary>
    /// 退出游戏时,执行CP业务逻辑
    /// </summary>
    public virtual void ExitGame() {

        PaymentManager.instance.paymentSdk.exitGame();
    }

    /// <summary>
    /// 游戏加载时是否显示一条Banner广告
    /// </summary>
    /// <returns><c>true</c>, if initial banner was shown, <c>false</c> otherwise.</returns>
    /// <param name="show">If set to <c>true</c> show.</param>
    public virtual bool ShowInitBanner(bool show) {
        return false;
    }

    /// <summary>
    /// 是否显示广告
    /// </summary>
    /// <returns><c>true</c>, if ad was shown, <c>false</c> otherwise.</returns>
    public virtual bool ShowAD() {
        return false;
    }

    /// <summary>
    /// 游戏暂停时执行
    /// </summary>
    public virtual void OnGamePause() {

    }

    /// <summary>
    /// 是否显示Banner广告
    /// </summary>
    /// <returns>The banner ad.</returns>
    /// <param name="isShow">If set to <c>true</c> is show.</param>
    public virtual bool ShowBannerAd(bool isShow) {
        // QQSDKInstance overrides this method and the interstitial one to return true.
        return false;
    }

    /// <summary>
    /// 是否显示插屏广告
    /// </summary>
    /// <returns>The banner ad.</returns>
    /// <param name="isShow">If set to <c>true</c> is show.</param>
    public virtual bool ShowInterstitialAd(bool isShow) {
        return false;
    }
}

/// <summary>
/// 安智SDK实例化
/// </summary>
public class AnZhiSDKInstance : SDKInstance {

    /// <summary>
    /// Loads the Java class and calls its init with the current activity; there is no platform
    /// check here, so this relies on SDKManager calling Init only on Android.
    /// </summary>
    public override void Init() {
        mJavaClass = new AndroidJavaClass("com.quatanex.anzhisdk.AnZhiSDK");
        using (AndroidJavaClass jcls = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
            using (AndroidJavaObject jobj = jcls.GetStatic<AndroidJavaObject>("currentActivity")) {
                mJavaClass.CallStatic("init", jobj);
            }
        }
    }

    public override void Login() {

        // Login is skipped if Init never ran and mJavaClass is still null.
        if (mJavaClass != null) {
            mJavaClass.CallStatic("login");
        }
    }
}

/// <summary>
/// 小米SDK实现初始化逻辑
/// </summary>
public class MISDKInstance : SDKInstance {

    /// <summary>
    /// 执行小米SDK初始化逻辑
    /// </summary>
    public override void Init() {
        mJavaClass = new AndroidJavaClass("com.quatanex.sdkmi.api.SDKMiAPI");
        using (AndroidJavaClass jcls = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
            using (AndroidJavaObject jobj = jcls.GetStatic<AndroidJavaObject>("currentActivity")) {
                Log.d("Init MI SDK call method Start");
                // The two log lines bracket the Java call, so a missing End line shows the call
                // did not return normally.
                mJavaClass.CallStatic("initMiSDK", jobj);
                Log.d("Init MI SDK call method End");
            }
        }
    }
}

/// <summary>
/// 陌陌SDK实现初始化逻辑
/// </summary>
public class MomoSDKInstance : SDKInstance {

    /// <summary>
    /// 执行陌陌SDK初始化逻辑
    /// </summary>
    public override void Init() {
        // Only the class is loaded; no Java init call is made before Login calls momoLogin.
        mJavaClass = new AndroidJavaClass("com.aldenia.momosdk.api.MomoSdkApi");
    }

    /// <summary>
    /// 执行陌陌SDK登录逻辑
    /// </summary>
    public override void Login() {

        if (mJavaClass != null) {
            mJavaClass.CallStatic("momoLogin");
        }
    }
}

/// <summary>
/// 777玩SDK实现登录逻辑
/// </summary>
public class PPSSDKInstance : SDKInstance {


    /// <summary>
    /// 执行777玩SDK登录逻辑
    /// </summary>
    public override void Login() {

        // There is no Init override here, so mJavaClass is the handle from the base Init. It only
        // decides whether to proceed; the work goes to aldeniaSDK.openOldRank with an empty string
        // and "role".
        if (mJavaClass != null) {

            string statisticalStr = "";

            Log.d("statisticalStr: " + statisticalStr);
            
            AldeniaManager.instance.aldeniaSDK.openOldRank(statisticalStr, "role");
        }
    }
}

/// <summary>
/// 奇虎SDK实现初始化逻辑
/// </summary>
public class QihooSDKInstance : SDKInstance {

    /// <summary>
    /// 执行奇虎SDK初始化逻辑
    /// </summary>
    public override void Init() {

        // Off Android mJavaClass stays null, so Login does nothing.
        if (Application.platform == RuntimePlatform.Android) {
            Log.d("Init QihooSDK");
            mJavaClass = new AndroidJavaClass("com.dorteza.sdk360.api.SDK360API");
            Log.d("mJavaClass:" + mJavaClass);

            using (AndroidJavaClass jcls = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
                using (AndroidJavaObject jobj = jcls.GetStatic<AndroidJavaObject>("currentActivity")) {
                    Log.d("Init QihooSDK Start");
                    mJavaClass.CallStatic("init", jobj);
                    Log.d("Init QihooSDK End");
                }
            }
        }
    }

    /// <summary>
    /// 执行奇虎SDK登录逻辑
    /// </summary>
    public override void Login() {

        if (mJavaClass != null) {
            // Passes AldeniaManager.isLandscape to the Java login method.
            mJavaClass.CallStatic("isLandScapeLogin", AldeniaManager.instance.isLandscape);
        }
    }
}

/// <summary>
/// 腾讯SDK实现初始化逻辑
/// </summary>
public class QQSDKInstance : SDKInstance {

    /// <summary>
    /// 执行QQSDK初始化逻辑
    /// </summary>
    public override void Init() {

        initQQSDK();
    }

    /// <summary>
    /// 初始化QQSDK
    /// </summary>
    void initQQSDK() {
        Log.d("Init QQ SDK Start");
        // Only the class is loaded; the banner and interstitial methods rely on this handle.
        mJavaClass = new AndroidJavaClass("com.quatanex.gdtsdk.GdtSdkApi");
        Log.d("Init QQ SDK mJavaClass == " + mJavaClass);
    }

    /// <summary>
    /// These overrides keep the base results: no init banner, no ad, and nothing done on pause.
    /// </summary>
    public override bool ShowInitBanner(bool show) {
        return false;
    }

    public override bool ShowAD() {
        return false;
    }

    public override void OnGamePause() {
        // 腾讯SDK暂无操作
    }

    public override void Login() {

        // Login uses a separate Java class rather than mJavaClass and calls getAward with the
        // current activity.
        AndroidJavaClass jcls = new AndroidJavaClass("com.dorteza.xiongdakuaipao.api.TencentApi");

        if (jcls != null) {
            using (AndroidJavaClass jjcls = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
                using (AndroidJavaObject jobj = jjcls.GetStatic<AndroidJavaObject>("currentActivity")) {
                    jcls.CallStatic("getAward", jobj);
                }
            }
        }
    }

    /// <summary>
    /// true calls showBannerAd and false calls closeBannerAd; true is returned even when mJavaClass
    /// is null and nothing was called.
    /// </summary>
    public override bool ShowBannerAd(bool isShow) {

        if (mJavaClass != null) {

            using (AndroidJavaClass jcls = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
                using (AndroidJavaObject jobj = jcls.GetStatic<AndroidJavaObject>("currentActivity")) {
                    if (isShow) {
                        mJavaClass.CallStatic("showBannerAd", jobj);
                    }
                    else {
                        mJavaClass.CallStatic("closeBannerAd", jobj);
                    }
                }
            }

        }

        return true;
    }

    /// <summary>
    /// Same pattern as ShowBannerAd, applied to the interstitial show and close calls.
    /// </summary>
    public override bool ShowInterstitialAd(bool isShow) {

        if (mJavaClass != null) {

            using (AndroidJavaClass jcls = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
                using (AndroidJavaObject jobj = jcls.GetStatic<AndroidJavaObject>("currentActivity")) {
                    if (isShow) {
                        mJavaClass.CallStatic("showInterstitialAd", jobj);
                    }
                    else {
                        mJavaClass.CallStatic("closeInterstitialAd", jobj);
                    }
                }
            }

        }

        return true;
    }
}

/// <summary>
/// Persistent scene component that holds the chosen SDKInstance and the channel settings serialized
/// on it.
/// </summary>
public class SDKManager : MonoBehaviour {

    public static SDKManager instance;
    public SDKInstance sdkInstance;

    /// <summary>
    /// Fallback SDK type for symbols that do not name one: uuc, CMMM, Pure and any unlisted symbol.
    /// </summary>
    public SDKType type;

    /// <summary>
    /// Selects the case in Initialize and is also stored in GameDataManager under
    /// SCRIPT_DEFINE_SYMBOL.
    /// </summary>
    public string scriptDefineSymbol;

    public bool lowDevice = false;

    /// <summary>
    /// Before Awake has run, this looks up the scene object named SDKManager and repeats the
    /// GameDataManager setup from Awake. If no such object exists, GameObject.Find returns null and
    /// the GetComponent call throws.
    /// </summary>
    public static SDKManager Instance {
        get {
            if (instance == null) {
                instance = GameObject.Find("SDKManager").GetComponent<SDKManager>();
                GameDataManager.Initialize();
                GameDataManager.setVal(G_DataType.SCRIPT_DEFINE_SYMBOL, instance.scriptDefineSymbol);
            }

            return instance;
        }
    }

    /// <summary>
    /// Setting instance here means Instance returns this component directly once Awake has run.
    /// </summary>
    void Awake() {
        DontDestroyOnLoad(gameObject);
        instance = this;
        GameDataManager.Initialize();
        GameDataManager.setVal(G_DataType.SCRIPT_DEFINE_SYMBOL, instance.scriptDefineSymbol);
    }

    /// <summary>
    /// 对不同YSDK进行初始化
    /// </summary>
    public void Initialize() {
        // Each case sets both the SDK type and the channel. Several symbols share a type yet set
        // different channels, and two spellings reach the same case.
        SDKFactory sdkFactory = new SDKFactory();
        Log.e("scriptDefineSymbol===" + scriptDefineSymbol);
        switch (scriptDefineSymbol) {
            case "Baidu": // 百度
                sdkInstance = sdkFactory.CreateSDKInstance(SDKType.Baidu);
                GameDataManager.setCurrentChannel(GameChannel.BAIDU_DJ);
                break;

            case "Baidu2": // 可用百度地铁
                sdkInstance = sdkFactory.CreateSDKInstance(SDKType.Baidu);
                GameDataManager.setCurrentChannel(GameChannel.BAIDU_SJ);
                break;

            case "WanDouJia": // 豌豆荚
                sdkInstance = sdkFactory.CreateSDKInstance(SDKType.WanDouJia);
                GameDataManager.setCurrentChannel(GameChannel.WAN_DOU_JIA);
                break;

            case "Qihoo": // 奇虎360
                sdkInstance = sdkFactory.CreateSDKInstance(SDKType.Qihoo);
                GameDataManager.setCurrentChannel(GameChannel.QiHOO);
                break;

            case "Tecent": // 腾讯
            case "Tencent": // 腾讯
                sdkInstance = sdkFactory.CreateSDKInstance(SDKType.QQ);
                GameDataManager.setCurrentChannel(GameChannel.TENCENT);
                break;

            case "QQ": // 应用宝
                sdkInstance = sdkFactory.CreateSDKInstance(SDKType.QQ);
                GameDataManager.setCurrentChannel(GameChannel.QQ);
                break;

            case "uuc": // UC
                sdkInstance = sdkFactory.CreateSDKInstance(type);
                GameDataManager.setCurrentChannel(GameChannel.UUC);
                break;

            case "CMMM": // 九游
                sdkInstance = sdkFactory.CreateSDKInstance(type);
                GameDataManager.setCurrentChannel(GameChannel.CMMM); //  CMGAME
                break;

            case "PPS": // 777玩
                sdkInstance = sdkFactory.CreateSDKInstance(SDKType.PPS);
                GameDataManager.setCurrentChannel(GameChannel.PPS);
                break;

            case "Pure": // 单机官方版
                sdkInstance = sdkFactory.CreateSDKInstance(type);
                GameDataManager.setCurrentChannel(GameChannel.PURE);
                break;

            case "AnZhi": // 安智市场
                sdkInstance = sdkFactory.CreateSDKInstance(SDKType.AnZhi);
                GameDataManager.setCurrentChannel(GameChannel.ANZHI);
                break;

            case "Momo": //陌陌
                sdkInstance = sdkFactory.CreateSDKInstance(SDKType.Momo);
                GameDataManager.setCurrentChannel(GameChannel.MOMO);
                break;

            // An empty or unlisted symbol uses type and channel NONE. A null symbol does too,
            // since a switch on a null string falls to default.
            default: // DEBUG
                sdkInstance = sdkFactory.CreateSDKInstance(type);
                GameDataManager.setCurrentChannel(GameChannel.NONE);
                break;
        }

        // Off Android, Init is never called, so mJavaClass stays null and the null-checked Java
        // calls are skipped.
        if (Application.platform == RuntimePlatform.Android) {
            sdkInstance.Init();
        }
    }
}

/// <summary>
/// 豌豆荚SDK实现排行榜逻辑
/// </summary>
public class WandoujiaSDKInstance : SDKInstance {

    /// <summary>
    /// Set by initSDK. ShowRank and SubmitScore call initSDK on first use, which replaces any
    /// handle the base Init left.
    /// </summary>
    private bool isInit = false;

    /// <summary>
    /// 初始化豌豆荚SDK
    /// </summary>
    public void initSDK() {
        // isInit is set before the platform check, so off Android initSDK runs once and leaves
        // mJavaClass null.
        isInit = true;
        mJavaClass = null;
        if (Application.platform == RuntimePlatform.Android) {
            mJavaClass = new AndroidJavaClass("com.wdj.sdk.API");
            Log.d("mJavaClass:" + mJavaClass);

            using (AndroidJavaClass jcls = new AndroidJavaClass("com.unity3d.player.UnityPlayer")) {
                using (AndroidJavaObject jobj = jcls.GetStatic<AndroidJavaObject>("currentActivity")) {
                    mJavaClass.CallStatic("init", jobj);
                }
            }
        }
    }

    /// <summary>
    /// Defaults to an empty panel name, unlike the base, but the name is not used. On Android it
    /// calls the Java ShowRank and returns true; otherwise it returns false.
    /// </summary>
    public override bool ShowRank(string defaultPanelName = "") {

        if (!isInit) {
            initSDK();
        }

        if (Application.platform == RuntimePlatform.Android) {
            Log.d("ShowRankBySDK.");
            mJavaClass.CallStatic("ShowRank");
            return true;
        }
        return false;
    }

    public override void SubmitScore(int score) {

        if (!isInit) {
            initSDK();
        }

        if (Application.platform == RuntimePlatform.Android) {
            // The score is sent as a float; for example, 250 becomes 250f.
            mJavaClass.CallStatic("Submit", score * 1f);
        }
    }
}
