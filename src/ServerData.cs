/*
 * Holds server-delivered game settings in static fields, including the treasure box tables and a
 * Dynamicparams string map. The Get*Param methods read that map by key. They return the caller's
 * default when the key is absent or, for the numeric types, when its text does not parse.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 服务器数据(宝箱)
/// </summary>
public class ServerData {

    // 宝箱道具表
    public static Item[] TresureBoxItemTable;
    // 宝箱掉落道具表1
    public static int[][] TresureBoxDropTable1;
    // 宝箱掉落道具表2
    public static int[][] TresureBoxDropTable2;
    // 宝箱掉落道具表3
    public static int[][] TresureBoxDropTable3;
    // 对应宝箱掉落道具数量表
    public static int[] TresureBoxNumTable;
    // 对应抽奖道具机率表
    public static float[] lotteryProperties;

    public static int xmlConfigVerCode;
    public static bool isPaymentConfirm;
    /// <summary>
    /// The getters only read this map, so until entries are added they return their defaults.
    /// </summary>
    public static Dictionary<string, string> Dynamicparams = new Dictionary<string, string>();

    public static int showResurrectGiftType;



    public static int showResurrectGiftRate;

    public static int dropPetDistance;

    public static bool isShowResurrectCloseBtn;

    public static int dropCardDistanceMin;

    public static int dropCardDistanceMax;

    public static int randomCardNum;


    public static bool GetBoolParam(string key, bool defaultVal)
    {
        string val = "";
        if (Dynamicparams.ContainsKey(key))
        {
            val = Dynamicparams[key];
        }

        int result = -1;
        if (int.TryParse(val, out result))
        {
            // Any integer above 0 means true: "1" gives true, "0" or "-3" gives false, and "true"
            // is not an integer, so the default is kept.
            defaultVal = result>0;
        }
        return defaultVal;
    }

    public static int GetIntParam(string key,int defaultVal) {

        string val = "";
        if (Dynamicparams.ContainsKey(key)) {
            val = Dynamicparams[key];
        }

        int result = -1;
        if (int.TryParse(val, out result)) {
            defaultVal = result;
        }

        return defaultVal;
    }

    public static float GetFloatParam(string key, float defaultVal) {

        string val = "";
        if (Dynamicparams.ContainsKey(key)) {
            val = Dynamicparams[key];
        }

        float result = -1;
        // float.TryParse uses the current culture, so the decimal separator it accepts depends on
        // the device settings.
        if (float.TryParse(val, out result)) {
            defaultVal = result;
        }

        return defaultVal;
    }

    public static string GetStringParam(string key, string defaultVal) {

        // Unlike the numeric getters, a present key returns its value even when that value is
        // empty.
        string val = defaultVal;
        if (Dynamicparams.ContainsKey(key)) {
            val = Dynamicparams[key];
        }
        return val;
    }

    public static List<string> initAddPages; // 初始化时，缓存进内存的页面名

    public static List<int> autoPayPropLevelIds; // 无道具时，可免费获取道具的关卡
}
