/*
 * Serializable records of purchase counts and of chargeable items. PayInfo's constructor creates
 * its lifetime, per-day and per-game PayItem lists empty. ChargeItemTmp keeps an item's contents
 * as one flat string, and Parse turns that into a ChargeItem with a list of ChargeItemContent
 * entries.
 */
using System.Collections.Generic;

[System.Serializable]
public class PayItem
{
	public int chargeId;
	public float priceCount;

	//总次数
	public int successCount;
	//失败次数// 因为价格没有在平台调好 出现过价格不对的，那时的 pay接口返回值错误；
	public int failedCount;
}
[System.Serializable]
public class PayInfo
{
	public int version;
	//总消费
	public int chargeCount  ;
	public int failedCount;

	public string curDateStr;

	public float priceCount;

	//跟当前游戏有关的消费
	public List<PayItem> curGameItems;
	//当前一天的消费
	public List<PayItem> curDayItems;
	public List<PayItem> items;

	public PayInfo()
	{
		items = new List<PayItem>();
		curDayItems = new List<PayItem>();
		curGameItems = new List<PayItem>();
	}
}



public class ChargeData
{
	/// <summary>
	/// 配置到玩家身上的可以购买项
	/// </summary>
	public List<ChargeItem> chargeItems;

	/// <summary>
	/// 所有配置的购买项
	/// </summary>
	public List<chargeConfig> configs;


}

[System.Serializable]
public class ChargeItem
{
	public int id = 0;

	public int itemId = 0;

	//充值类型
	public int type = 0;

	//道具标记
	public string tag = "tag";

	public string desciption = "desc";

	/// <summary>
	/// 内容传输给服务器使用，弃用了
	/// </summary>
	public List<ChargeItemContent> content;

}

[System.Serializable]
public class ChargeItemTmp
{
	public int id = 0;

	public int itemId = 0;

	//充值类型
	public int type = 0;

	//道具标记
	public string tag = "tag";

	public string content = "";

	public ChargeItem Parse()
	{
		// desciption is not copied, so the result keeps its default "desc".
		ChargeItem it = new ChargeItem();
		it.id = this.id;
		it.itemId = this.itemId;
		it.type = this.type;
		it.tag = this.tag;

		// Entries are comma-separated: "5_3,8_1_2" gives itemId 5 with nums 3, then itemId 8 with
		// nums 1 and chargeId 2. Empty entries, such as the one after a trailing comma, are
		// skipped.
		string[] array = content.Split(',');
		int length = array.Length;
		it.content = new List<ChargeItemContent>();
		for (int i = 0; i < length; i++)
		{
			if (string.IsNullOrEmpty(array[i]))
			{
				continue;
			}
			string[] tmp = array[i].Split('_');
			ChargeItemContent ct = new ChargeItemContent();
			// A part that fails to parse leaves that field at 0.
			int.TryParse(tmp[0], out ct.itemId);
			int.TryParse(tmp[1], out ct.nums);
            if (tmp.Length > 2)
            {
				int.TryParse(tmp[2], out ct.chargeId);
			}
            it.content.Add(ct);
		}
		return it;
	}
}
