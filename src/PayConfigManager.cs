/*
 * Keeps an in-memory table of pay configurations keyed by id and loaded from a config file through
 * FileUtil. Initialize picks the file name, loads the list and fills the table. It also registers
 * OnConfigUpdateResult as the callback, which reloads the same file and registers itself again.
 * getPayConfig reads the table. CreateDefaultPayConfig writes a fixed set of eight entries to
 * whatever file name is current at that moment.
 */
using System;
using System.Collections.Generic;
using CommLib;
using UnityEngine;


/// <summary>
/// 计费配置
/// </summary>
public class PayConfigManager
{
	/// <summary>
	/// Initialize can replace this with a versioned name, and later reloads and default writes then
	/// use the versioned file.
	/// </summary>
	public static string Pay_Config_File_Name = "pay_config";
	
		private static Dictionary<int, PayConfigItem> configs = new Dictionary<int, PayConfigItem>();


		public static void Initialize()
		{
		   	
			// For example, a version string "3" gives "pay_config-v3", which is used only if
			// FileUtil reports that config exists; otherwise the plain name stays.
			string valstr = GameDataManager.getValstr(G_DataType.PayConfigVersion, false);
			string tmpName = Pay_Config_File_Name + "-v" + valstr;
			if (FileUtil.HasCfg(tmpName))
			{
				Pay_Config_File_Name = tmpName;
			}
			List<PayConfigItem> list = new List<PayConfigItem>();
			// The callback is handed to FileUtil here, so reloads after an update go through
			// OnConfigUpdateResult with this file name.
			FileUtil.loadConfig<List<PayConfigItem>>(Pay_Config_File_Name,ref  list,new CallBack_Void_S(OnConfigUpdateResult));
			// A null or empty result only logs an error, and any entries loaded earlier stay in
			// the table.
			if(list != null&& list.Count>0)
			{
                
                var len =list.Count;
                configs.Clear();
				
                PayConfigItem data;
				for(int i=0;i<len;i++){
                   data = list[i];
                   // Dictionary.Add throws on a repeated id, so duplicate ids in the file abort
                   // the fill partway, after the table was already cleared.
                   configs.Add(data.id, data);
				}
			}else{
				Log.e("加载价格配置文件出错");
			}


		}

		public static void OnConfigUpdateResult(string param)
		{
			List<PayConfigItem> list = new List<PayConfigItem>();
			// Passing itself as the callback keeps the update hook registered for the next change.
			FileUtil.loadConfig<List<PayConfigItem>>(Pay_Config_File_Name,ref  list,new CallBack_Void_S(OnConfigUpdateResult));
			Log.e("计费配置文件更新");
			if(list != null&& list.Count>0)
			{
                
                var len =list.Count;
                configs.Clear();
                PayConfigItem data;
				for(int i=0;i<len;i++){
                    data = list[i];
                     configs.Add(data.id, data);
				}
			}else{
				Log.e("加载价格配置文件出错");
			}
		}
		
		
		/// <summary>
		/// Returns null for an id that is not loaded, including every id before Initialize has
		/// filled the table.
		/// </summary>
		public static PayConfigItem getPayConfig(int configId)
		{
			if (configs.ContainsKey(configId))
			{
				return configs[configId];
			}
            return null;
		}
		
		[ContextMenu("生成默认价格配置文件")]
		public static void CreateDefaultPayConfig()
		{
			// The ids run from 1 to 8 in order. In these defaults buyInFragmentId is nonzero only
			// where priceInFragment is nonzero, as in ids 5 and 8.
			List<PayConfigItem> list = new List<PayConfigItem> ();
			
			PayConfigItem pay1 = new PayConfigItem ();
			pay1.id = 1;
			pay1.desc = "免费";
			pay1.priceInCoin = 0;
			pay1.priceInDiamond = 0;
			pay1.buyInFragmentId = 0;
			pay1.priceInFragment = 0;
			pay1.priceInMoney = 0.0f;
			pay1.priceInLess = 0;
			list.Add (pay1);
			
			PayConfigItem pay2 = new PayConfigItem ();
			pay2.id = 2;
			pay2.desc = "1000金币";
			pay2.priceInCoin = 1000;
			pay2.priceInDiamond = 0;
			pay2.buyInFragmentId = 0;
			pay2.priceInFragment = 0;
			pay2.priceInMoney = 0.0f;
			pay2.priceInLess = 10000;
			list.Add (pay2);
			
			PayConfigItem pay3 = new PayConfigItem ();
			pay3.id = 3;
			pay3.desc = "20钻石";
			pay3.priceInCoin = 0;
			pay3.priceInDiamond = 20;
			pay3.buyInFragmentId = 0;
			pay3.priceInFragment = 0;
			pay3.priceInMoney = 0.0f;
			pay3.priceInLess = 70;
			list.Add (pay3);

			PayConfigItem pay4 = new PayConfigItem ();
			pay4.id = 4;
			pay4.desc = "6元";
			pay4.priceInCoin = 0;
			pay4.priceInDiamond = 0;
			pay4.buyInFragmentId = 0;
			pay4.priceInFragment = 0;
			pay4.priceInMoney = 6f;
			pay4.priceInLess = 0;
			list.Add (pay4);
			
			PayConfigItem pay5 = new PayConfigItem ();
			pay5.id = 5;
			pay5.desc = "1040碎片";
			pay5.priceInCoin = 0;
			pay5.priceInDiamond = 0;
			pay5.buyInFragmentId = 1040;
			pay5.priceInFragment = 10;
			pay5.priceInMoney = 0f;
			pay5.priceInLess = 0;
			list.Add (pay5);
			
			PayConfigItem pay6 = new PayConfigItem ();
			pay6.id = 6;
			pay6.desc = "50钻石 或者 8元";
			pay6.priceInCoin = 0;
			pay6.priceInDiamond = 50;
			pay6.buyInFragmentId = 0;
			pay6.priceInFragment = 0;
			pay6.priceInMoney = 8.0f;
			pay6.priceInLess = 70;
			list.Add (pay6);
			
			PayConfigItem pay7 = new PayConfigItem ();
			pay7.id = 7;
			pay7.desc = "50000 或者 8元";
			pay7.priceInCoin = 50000;
			pay7.priceInDiamond = 0;
			pay7.buyInFragmentId = 0;
			pay7.priceInFragment = 0;
			pay7.priceInMoney = 8.0f;
			pay7.priceInLess = 60000;
			list.Add (pay7);
			
			PayConfigItem pay8 = new PayConfigItem ();
			pay8.id = 8;
			pay8.desc = "50钻石 或者 碎片";
			pay8.priceInCoin = 0;
			pay8.priceInDiamond = 50;
			pay8.buyInFragmentId = 1040;
			pay8.priceInFragment = 10;
			pay8.priceInMoney = 0f;
			pay8.priceInLess = 70;
			list.Add (pay8);
			
			// Overwrites the file under the current name, which is the versioned one if Initialize
			// already switched it.
			FileUtil.writeConfigToFile<List<PayConfigItem>>(Pay_Config_File_Name, list);
		}
}

/// <summary>
/// 计费配置表
/// </summary>
[Serializable]
public class PayConfigItem
{
	/// <summary>
	/// This is the dictionary key, so it must be unique within the loaded list.
	/// </summary>
	public int id;
	
	public string desc;		//主要用于区分配置描述
	
	public int priceInCoin;	//金币价格
	
	public int priceInDiamond;	//砖石价格
	
	public int buyInFragmentId;
	
	public int priceInFragment;	//碎片价格
	
	public float priceInMoney;		//充值价格
	
	public int priceInLess;		//折算多少钱(以金币计算)
}
