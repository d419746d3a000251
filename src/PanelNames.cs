/// <summary>
/// Each value here must match the panel name used at lookup exactly, so changing a value breaks
/// opening that panel by name while the constant's own name can be renamed freely.
/// </summary>
public class PanelNames
{
    /// <summary>
    /// 主界面
    /// </summary>
    public const string MainPanel = "MainPanel";

    /// <summary>
    /// 商店面板
    /// </summary>
    public const string ShopPanel = "ShopPanel"; 

    /// <summary>
    /// 升级
    /// </summary>
    public const string UpgradeMaxPanel = "UpgradeMaxPanel";
      
    /// <summary>
    /// 解锁新角色界面
    /// </summary>
    public const string UnlockRole = "UnlockRolePanel";

    /// <summary>
    /// 加载游戏界面 GameScenePanel
    /// </summary>
    public const string LoadGameScene = "LoadGameScenePanel";

    /// <summary>
    /// 充值
    /// </summary>
    public const string ChargePanel = "ChargePanel";

    /// <summary>
    /// 退出游戏界面
    /// </summary>
    public const string ExitGame = "ExitGamePanel";
    /// <summary>
    /// 教学
    /// </summary>
    public const string TutorialPanel = "TutorialPanel";
    /// <summary>
    /// 使用道具
    /// </summary>
    public const string UseGamePropsPanel = "UseGamePropsPanel";
    /// <summary>
    /// 网络提示
    /// </summary>
    public const string NoNetworkAlertView = "NoNetworkAlertView";
    public const string ExchangePanel = "ExchangePanel"; 
    public const string ActivityPanel = "ActivityPanel";
    /// <summary>
    /// 幸运抽奖
    /// </summary>
    public const string LotteryPanel = "LotteryPanel";
    /// <summary>
    /// 插屏广告
    /// </summary>
    public const string PopAdPanel = "PopAdPanel";
    public const string GifPanel = "GifPanel";
    public const string SkipCGPanel = "SkipCGPanel";
    public const string UpdateNicknamePanel = "UpdateNicknamePanel";
    /// <summary>
    /// 钻石不足提示6购买钻石
    /// </summary>
    public const string BuyDiamondTipOnResurrection6 = "BuyDiamondTipOnResurrection6Panel";
    /// <summary>
    /// 钻石不足提示12购买钻石
    /// </summary>
    public const string BuyDiamondTipOnResurrection12 = "BuyDiamondTipOnResurrection12Panel";
    /// <summary>
    /// 兑换玩具面板
    /// </summary>
    public const string ToyExchangePanel = "ToyExchangePanel";
    /// <summary>
    /// 坐骑选择界面
    /// </summary>
    public const string RideChoosePanel = "RideChoosePanel";

    /// <summary>
    /// 宠物选择界面
    /// </summary>
    public const string PetChoosePanel = "PetChoosePanel";

    /// <summary>
    /// 角色选择界面
    /// </summary>
    public const string RoleChoosePanel = "RolesPanel";

    public const string LoadingAllPetAssetPanel = "LoadingAllPetAssetPanel";
    /// <summary>
    /// The value differs from the constant name, so search for the value, not the constant name,
    /// when matching the panel.
    /// </summary>
    public const string TaskPanel = "BearTaskPanel";
     
    /// <summary>
    /// Unlike the constants, these two are mutable static fields, so any code may reassign them at
    /// runtime and every later lookup through them uses the new value.
    /// </summary>
    public static string PetAtlasPanel = "BearPetAtlasPanel";
    public static string RetreatPanel = "GameRetreatPanel";
}


/// <summary>
/// Holds the default placeholder object and the loaded model side by side; both start null until
/// assigned.
/// </summary>
public class ModelInfoItem
{
    public UnityEngine.GameObject defaultObj = null;
    public UnityEngine.GameObject modelObj = null;
}
