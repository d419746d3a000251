/*
 * Loads the "localize" config, a list of per-channel key/value lists, into two static tables on
 * first use: one for the running channel taken from game data and one for DefaultChannel.
 * GetString looks a key up in the channel table, then the default table, then the caller's
 * fallback. CreateDefault writes a template config, and CreateResCls emits a constants class from
 * all keys.
 */
using System;
using System.Collections.Generic;
using System.IO;

public class LocalizeManager
{
    /// <summary>
    /// Items under this channel fill the fallback table used when the running channel has no
    /// non-empty value.
    /// </summary>
    private const string DefaultChannel = "9999999";
	private static Dictionary<string, string> mLocalizeMap;

    private static Dictionary<string, string> mDefaultLocalizeMap;

	public static void CreateDefault()
	{
		// 生成一份默认数据格式
		List<Localize> list = new List<Localize>();
		
		Localize c1 = new Localize();
		c1.channel = "0002160";
		c1.items = new List<LocalizeItem>();
		c1.items.Add(new LocalizeItem());
		c1.items.Add(new LocalizeItem());
		list.Add(c1);
		
		c1 = new Localize();
		c1.channel = DefaultChannel;
		c1.items = new List<LocalizeItem>();
		c1.items.Add(new LocalizeItem());
		c1.items.Add(new LocalizeItem());
		list.Add(c1);
		
		FileUtil.writeConfigToFile<List<Localize>>("localize", list);
	}

	/// <summary>
	/// 根据配置生成常量Res.cs
	/// </summary>
	/// <param name="clsPath">常量Res.cs保存路径</param>
	public static void CreateResCls(string clsPath)
	{
		List<Localize> list = new List<Localize>();
		FileUtil.loadConfig<List<Localize>>("localize", ref list);
		
		List<string> keyList = new List<string>();
		if(list != null)
		{
			int chcount = list.Count;
			for(int ch = 0;ch < chcount;++ch)
			{
				Localize c = list[ch];
				
				int itemcount = c.items.Count;
				for (int j = 0; j < itemcount; j++)
				{
					LocalizeItem item = c.items[j];
					// Keys from every channel are merged without duplicates in first-seen order,
					// so each key yields one constant.
					if(!keyList.Contains(item.key))
					{
						keyList.Add(item.key);
					}
				}
			}
		}
		
		string createPath = clsPath + "/Res.cs";
		FileInfo t = new FileInfo(createPath);
		if (t.Exists)
		{
			File.Delete(createPath);
		}
		FileStream fs = new FileStream(createPath, FileMode.Create);
		StreamWriter sw = new StreamWriter(fs);
		//开始写入
		sw.WriteLine("public class Res {\n");
		int keyCount = keyList.Count;
		for (int i = 0; i < keyCount; i++)
		{
			string key = keyList[i];
			// Each key is both the field name and its value, e.g. key title gives public const
			// string title = "title"; so keys must be valid C# identifiers.
			sw.WriteLine("\t\tpublic const string " + key + " = \"" + key + "\";\n" );
		}
		sw.WriteLine("}");
		//清空缓冲区
		sw.Close();
		//关闭流
		fs.Close();
	}

    /// <summary>
    /// A channel equal to both the running channel and DefaultChannel fills only mLocalizeMap
    /// because of the else-if. Within each table the first occurrence of a key wins.
    /// </summary>
    static LocalizeManager()
    {
        mLocalizeMap = new Dictionary<string, string>();
        mDefaultLocalizeMap = new Dictionary<string, string>();

        List<Localize> list = new List<Localize>();
        FileUtil.loadConfig<List<Localize>>("localize", ref list);
        string channel = GameDataManager.getValstr(G_DataType.Channel);
        if (list != null)
        {
            int chcount = list.Count;
            for (int ch = 0; ch < chcount; ++ch)
            {
                Localize c = list[ch];
                
                if (c.channel.Equals(channel))
                {
                    int itemcount = c.items.Count;
                    for (int j = 0; j < itemcount; j++)
                    {
                        LocalizeItem item = c.items[j];
                        if (!mLocalizeMap.ContainsKey(item.key))
                        {
                            mLocalizeMap.Add(item.key, item.value);
                        }
                    }
                }
                else if (c.channel.Equals(DefaultChannel))
                {
					int itemcount = c.items.Count;
					for (int j = 0; j < itemcount; j++)
					{
						LocalizeItem item = c.items[j];
						if (!mDefaultLocalizeMap.ContainsKey(item.key))
						{
							mDefaultLocalizeMap.Add(item.key, item.value);
						}
					}
                }
            }
        }
    }
    public static string GetString(string key, string defaultVal)
    {
        string val = "";
        if (mLocalizeMap.ContainsKey(key))
        {
            val = mLocalizeMap[key];
        }

        // Empty strings count as missing, so a key mapped to "" falls through to the default
        // table, then to defaultVal.
        if (string.IsNullOrEmpty(val))
        {
            if (mDefaultLocalizeMap.ContainsKey(key))
            {
                val = mDefaultLocalizeMap[key];
            }
        }

        if (string.IsNullOrEmpty(val))
        {
            val = defaultVal;
        }

        return val;
    }
}
