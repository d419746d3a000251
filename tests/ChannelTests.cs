/*
 * Checks which SDK instance and channel each build symbol produces, then drives the chosen
 * instance and checks the Java calls it records, the rank fallback, step logging and pay results.
 * Every scenario goes through StartChannel, and the assertions expect each start to begin with an
 * empty scene and an empty AndroidJavaClass.calls list, which holds the recorded Java invocations
 * in order.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class ChannelTests : EngineTest
{
    /// <summary>
    /// Reset comes first so a test can call this several times. Android is set only when asked, and
    /// every test here makes its non-Android calls before any Android one. The type is preset to
    /// the same value each time, yet most cases expect other instance types, so the symbol's
    /// channel objects decide.
    /// </summary>
    private static SDKInstance StartChannel(string symbol, bool android)
    {
        Engine.Reset();
        if (android)
        {
            Application.platform = RuntimePlatform.Android;
        }
        Scene.BuildChannelObjects(symbol);
        SDKManager.Instance.type = SDKType.MI;
        SDKManager.Instance.Initialize();
        return SDKManager.Instance.sdkInstance;
    }

    [Fact]
    public void EachChannelSymbolPicksItsSdkAndChannel()
    {
        // Different symbols may share a channel, and the last four cases all expect the
        // MISDKInstance type.
        var cases = new (string symbol, Type sdk, GameChannel channel)[]
        {
            ("Baidu", typeof(SDKInstance), GameChannel.BAIDU_DJ), ("Baidu2", typeof(SDKInstance), GameChannel.BAIDU_SJ),
            ("WanDouJia", typeof(WandoujiaSDKInstance), GameChannel.WAN_DOU_JIA), ("Qihoo", typeof(QihooSDKInstance), GameChannel.QiHOO),
            ("Tecent", typeof(QQSDKInstance), GameChannel.TENCENT), ("Tencent", typeof(QQSDKInstance), GameChannel.TENCENT),
            ("QQ", typeof(QQSDKInstance), GameChannel.QQ), ("PPS", typeof(PPSSDKInstance), GameChannel.PPS),
            ("AnZhi", typeof(AnZhiSDKInstance), GameChannel.ANZHI), ("Momo", typeof(MomoSDKInstance), GameChannel.MOMO),
            ("uuc", typeof(MISDKInstance), GameChannel.UUC), ("CMMM", typeof(MISDKInstance), GameChannel.CMMM),
            ("Pure", typeof(MISDKInstance), GameChannel.PURE), ("Debug", typeof(MISDKInstance), GameChannel.NONE),
        };
        foreach (var c in cases)
        {
            Assert.IsType(c.sdk, StartChannel(c.symbol, false));
            Assert.Equal(c.symbol, GameDataManager.getValstr(G_DataType.SCRIPT_DEFINE_SYMBOL));
            // The channel is stored as its enum value padded to seven digits, so a value of 12
            // would read 0000012.
            Assert.Equal(((int)c.channel).ToString("D7"), GameDataManager.getValstr(G_DataType.Channel));
        }
    }

    [Fact]
    public void InitReachesTheChannelsJavaClassOnAndroidOnly()
    {
        // Off Android no Java class is made and nothing is recorded. On Android the instance holds
        // a Java class whose ToString is its class name, and the init call is recorded.
        Assert.Null(StartChannel("AnZhi", false).mJavaClass);
        Assert.Empty(AndroidJavaClass.calls);

        Assert.NotNull(StartChannel("AnZhi", true).mJavaClass);
        Assert.Contains("com.quatanex.anzhisdk.AnZhiSDK.init(com.unity3d.player.UnityPlayer.currentActivity)", AndroidJavaClass.calls);
        Assert.Equal("com.aldenia.sdk.AldeniaSDK", StartChannel("Baidu", true).mJavaClass.ToString());
    }

    [Fact]
    public void SdkCallsGoThroughTheChosenInstance()
    {
        SDKInstance sdk = StartChannel("Baidu", true);
        // ShowRank returns false when it shows the game's own RankUI object instead, and the
        // submitted score lands in the manager's rankData list.
        Assert.False(sdk.ShowRank());
        Assert.True(GameObject.Find("RankUI").activeInHierarchy);
        sdk.SubmitScore(120);
        Assert.Equal(new List<int> { 120 }, AldeniaManager.instance.aldeniaSDK.rankData);
        sdk.ExitGame();
        Assert.True(Application.quitRequested);

        sdk = StartChannel("Qihoo", true);
        // The flag is passed as a bool, so it appears as True in the recorded call.
        AldeniaManager.instance.isLandscape = true;
        sdk.Login();
        Assert.Contains("com.dorteza.sdk360.api.SDK360API.isLandScapeLogin(True)", AndroidJavaClass.calls);

        sdk = StartChannel("WanDouJia", true);
        Assert.True(sdk.ShowRank());
        sdk.SubmitScore(5);
        // GetRange(1, 2) skips the first recorded call. With the rank shown through Java, no
        // RankUI object is made.
        Assert.Equal(new[] { "com.wdj.sdk.API.ShowRank()", "com.wdj.sdk.API.Submit(5)" }, AndroidJavaClass.calls.GetRange(1, 2));
        Assert.Null(GameObject.Find("RankUI"));

        sdk = StartChannel("QQ", true);
        Assert.True(sdk.ShowBannerAd(true));
        Assert.True(sdk.ShowInterstitialAd(false));
        // Only these two calls are recorded, so start-up on this channel records nothing.
        Assert.Equal(new[] { "com.quatanex.gdtsdk.GdtSdkApi.showBannerAd(com.unity3d.player.UnityPlayer.currentActivity)",
            "com.quatanex.gdtsdk.GdtSdkApi.closeInterstitialAd(com.unity3d.player.UnityPlayer.currentActivity)" }, AndroidJavaClass.calls);
    }

    [Fact]
    public void StepsAreSentOnceOnAndroidUntilTheGameStarts()
    {
        StartChannel("QQ", false);
        DeviceLogManager.instance.SendEnterGameStep();
        Assert.Empty(AndroidJavaClass.calls);

        StartChannel("QQ", true);
        DeviceLogManager.instance.SendEnterGameStep();
        Assert.Equal(new[] { "com.quatanex.logsdk.LogSDK.sendLog(com.unity3d.player.UnityPlayer.currentActivity, 1, 226)" }, AndroidJavaClass.calls);

        // Of the start-game and loading-start steps only one adds a call. With both appLog keys
        // saved, loading finish sends nothing.
        DeviceLogManager.instance.SendStartGameStep();
        DeviceLogManager.instance.SendLoadingStart();
        Assert.Equal(2, AndroidJavaClass.calls.Count);
        Assert.EndsWith("(com.unity3d.player.UnityPlayer.currentActivity, 15, 226)", AndroidJavaClass.calls[1]);

        StartChannel("QQ", true);
        PlayerUtils.Save("appLog", "4");
        PlayerUtils.Save("appLog_4", "1");
        DeviceLogManager.instance.SendLoadingFinish();
        Assert.Empty(AndroidJavaClass.calls);
    }

    [Fact]
    public void PayResultFromJavaReachesListeners()
    {
        StartChannel("QQ", false);
        List<int> heard = new List<int>();
        JavaInterface.self.OnPayResultHandle += (chargeId, paycode, itemsId) => heard.Add(chargeId);
        // A numeric message reaches listeners as its number and a non-numeric one as -1.
        // testSuccess feeds the same handler, and the listeners hear all three in call order.
        GameObject.Find("JavaInterface").SendMessage("handleResult", "12", SendMessageOptions.RequireReceiver);
        GameObject.Find("JavaInterface").SendMessage("handleResult", "paid", SendMessageOptions.RequireReceiver);
        JavaInterface.self.testSuccess(7);
        Assert.Equal(new List<int> { 12, -1, 7 }, heard);
    }
}
