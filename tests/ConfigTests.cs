/*
 * Checks how configuration data is parsed and loaded: charge item text, the pay config file and
 * its versioned variant, and localized strings with a channel table and a default table. It also
 * covers server parameters with fallbacks and the rank entry log line. Files go into the per-test
 * data folder that EngineTest sets up.
 */
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

public class ConfigTests : EngineTest
{
    [Fact]
    public void ChargeItemContentTextIsParsed()
    {
        // Entries are separated by commas and hold item, count and an optional charge id. 1001_5
        // gives charge id 0, 2002_1_7 gives 7, and the trailing comma adds no entry.
        ChargeItemTmp tmp = new ChargeItemTmp { id = 5, itemId = 6, type = 2, tag = "gift", content = "1001_5,2002_1_7," };
        ChargeItem item = tmp.Parse();
        Assert.Equal((5, 6, 2, "gift"), (item.id, item.itemId, item.type, item.tag));
        Assert.Equal(2, item.content.Count);
        Assert.Equal((1001, 5, 0), (item.content[0].itemId, item.content[0].nums, item.content[0].chargeId));
        Assert.Equal((2002, 1, 7), (item.content[1].itemId, item.content[1].nums, item.content[1].chargeId));
    }

    [Fact]
    public void DefaultPayConfigIsWrittenAndLoaded()
    {
        // The written defaults hold ids 1 to 8, with no id 9. The file must match the shipped
        // copy's text exactly.
        PayConfigManager.CreateDefaultPayConfig();
        PayConfigManager.Initialize();
        for (int id = 1; id <= 8; id++)
        {
            Assert.Equal(id, PayConfigManager.getPayConfig(id).id);
        }
        Assert.Equal(60000, PayConfigManager.getPayConfig(7).priceInLess);
        Assert.Null(PayConfigManager.getPayConfig(9));

        string shipped = Path.Combine(ProjectFolder(), "src/data/Config/pay_config.json");
        Assert.Equal(File.ReadAllText(shipped), File.ReadAllText(Path.Combine(dataPath, "Config/pay_config.json")));
    }

    [Fact]
    public void VersionedPayConfigIsPreferredAndRewritesReload()
    {
        PayConfigManager.CreateDefaultPayConfig();
        // With the value under key 29 set to 3, Initialize loads pay_config-v3 instead of the
        // default. Later rewrites are seen without calling Initialize again, and each rewrite
        // replaces the old entries.
        FileUtil.writeConfigToFile("pay_config-v3", new List<PayConfigItem> { new PayConfigItem { id = 42 } });
        GameDataManager.setVal((G_DataType)29, "3");
        try
        {
            PayConfigManager.Initialize();
            Assert.NotNull(PayConfigManager.getPayConfig(42));
            Assert.Null(PayConfigManager.getPayConfig(1));

            FileUtil.writeConfigToFile("pay_config-v3", new List<PayConfigItem> { new PayConfigItem { id = 43 } });
            Assert.NotNull(PayConfigManager.getPayConfig(43));
            FileUtil.writeConfigToFile("pay_config-v3", new List<PayConfigItem> { new PayConfigItem { id = 44 } });
            Assert.NotNull(PayConfigManager.getPayConfig(44));
            Assert.Null(PayConfigManager.getPayConfig(42));
        }
        finally
        {
            GameDataManager.setVal((G_DataType)29, "");
            PayConfigManager.Pay_Config_File_Name = "pay_config";
        }
    }

    [Fact]
    public void LocalizedTextFallsBackAndResClassIsWritten()
    {
        GameDataManager.setCurrentChannel(GameChannel.QQ);
        string channel = GameDataManager.getValstr(G_DataType.Channel);
        // A non-empty value in the current channel's table wins. An empty or missing value falls
        // back to table 9999999, a key in neither gives the caller's default, and the other
        // channel's title goes unused.
        FileUtil.writeConfigToFile("localize", new List<Localize>
        {
            Table("0000099", "title", "other channel"),
            Table(channel, "title", "QQ title", "empty", ""),
            Table("9999999", "title", "default title", "empty", "default empty", "tip", "default tip"),
        });

        Assert.Equal("QQ title", LocalizeManager.GetString("title", "given"));
        Assert.Equal("default empty", LocalizeManager.GetString("empty", "given"));
        Assert.Equal("default tip", LocalizeManager.GetString("tip", "given"));
        Assert.Equal("given", LocalizeManager.GetString("missing", "given"));

        // Res.cs gets one constant per distinct key, so title appears once although three tables
        // hold it.
        LocalizeManager.CreateResCls(dataPath);
        string res = File.ReadAllText(Path.Combine(dataPath, "Res.cs"));
        Assert.Equal(3, Regex.Matches(res, "public const string").Count);
        Assert.Single(Regex.Matches(res, "public const string title = \"title\";"));

        LocalizeManager.CreateDefault();
        List<Localize> tables = null;
        FileUtil.loadConfig("localize", ref tables);
        Assert.Equal(2, tables.Count);
        Assert.Equal(2, tables[1].items.Count);
        Assert.Equal("9999999", tables[1].channel);
    }

    /// <summary>
    /// Arguments alternate key and value, so an odd count would index past the end.
    /// </summary>
    private static Localize Table(string channel, params string[] keysAndValues)
    {
        Localize table = new Localize { channel = channel, items = new List<LocalizeItem>() };
        for (int i = 0; i < keysAndValues.Length; i += 2)
        {
            table.items.Add(new LocalizeItem { key = keysAndValues[i], value = keysAndValues[i + 1] });
        }
        return table;
    }

    [Fact]
    public void ServerParametersFallBackToTheDefault()
    {
        // Unparsable and missing values give the default. For bools, 3 reads as true and 0 as
        // false, while the string getter returns the raw text.
        ServerData.Dynamicparams = new Dictionary<string, string> { { "n", "3" }, { "off", "0" }, { "bad", "x" }, { "f", "1.5" } };
        Assert.Equal(3, ServerData.GetIntParam("n", 1));
        Assert.Equal(1, ServerData.GetIntParam("bad", 1));
        Assert.Equal(1, ServerData.GetIntParam("missing", 1));
        Assert.True(ServerData.GetBoolParam("n", false));
        Assert.False(ServerData.GetBoolParam("off", true));
        Assert.True(ServerData.GetBoolParam("bad", true));
        Assert.Equal(1.5f, ServerData.GetFloatParam("f", 0));
        Assert.Equal(0.5f, ServerData.GetFloatParam("bad", 0.5f));
        Assert.Equal("x", ServerData.GetStringParam("bad", "d"));
        Assert.Equal("d", ServerData.GetStringParam("missing", "d"));
    }

    [Fact]
    public void RankEntryIsLogged()
    {
        AldeniaUserInfo info = new AldeniaUserInfo { nickName = "ann", userId = "7", rank = 2, score = "90" };
        Assert.Contains("nickName:ann userId:7 rank:2 score:90", Capture(info.LogShow));
    }
}
