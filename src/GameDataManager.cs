using System;
using System.Collections.Generic;

public enum G_DataType
{
    Channel,
    SCRIPT_DEFINE_SYMBOL,
    PayConfigVersion = 29
}

/// <summary>
/// Channel codes: the current one is stored as seven digits, the form of Localize.channel.
/// </summary>
public enum GameChannel
{
    NONE,
    BAIDU_DJ,
    BAIDU_SJ,
    WAN_DOU_JIA,
    QiHOO,
    TENCENT,
    QQ,
    UUC,
    CMMM,
    PPS,
    PURE,
    ANZHI,
    MOMO
}

/// <summary>
/// The game's values by type, held in memory and saved through PlayerUtils.
/// </summary>
public class GameDataManager
{
    private static Dictionary<G_DataType, string> mValues = new Dictionary<G_DataType, string>();

    /// <summary>
    /// Loads the saved values into memory.
    /// </summary>
    public static void Initialize()
    {
        foreach (G_DataType type in Enum.GetValues(typeof(G_DataType)))
        {
            string val = getValstr(type, true);
            if (!string.IsNullOrEmpty(val))
            {
                mValues[type] = val;
            }
        }
    }

    public static string getValstr(G_DataType type)
    {
        return getValstr(type, false);
    }

    /// <summary>
    /// saved: read the value as saved rather than the one held in memory; "" when there is none.
    /// </summary>
    public static string getValstr(G_DataType type, bool saved)
    {
        if (saved)
        {
            return PlayerUtils.GetString(Key(type), "");
        }
        string val;
        return mValues.TryGetValue(type, out val) ? val : "";
    }

    public static void setVal(G_DataType type, string val)
    {
        mValues[type] = val;
        PlayerUtils.Save(Key(type), val);
    }

    public static void setCurrentChannel(GameChannel channel)
    {
        setVal(G_DataType.Channel, ((int)channel).ToString("D7"));
    }

    private static string Key(G_DataType type)
    {
        return "G_DataType_" + (int)type;
    }
}
