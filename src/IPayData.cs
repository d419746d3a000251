/*
 * Defines contracts for items that can be bought. IPayData extends IItemData, which exposes an
 * Item, and adds purchase handling, purchase config ids for each action, level limits and rebirth
 * settings. IManager holds a list of these items and the current selections.
 */
using UnityEngine;
using System.Collections.Generic;

public interface IPayData:IItemData
{
	void dealSuccess(DealReason reason,int toLevel);                                 //处理购买成功 
	
	//获得购买配置id
	int getPayConfigIDUnlock();
	/// <summary>
	/// Takes a level, so the upgrade config id can differ at each level.
	/// </summary>
	int getPayConfigIDUpgradeByLevel(int level);
	int getPayConfigIDQuickReborn();
	int getPayConfigIDQuickUpgrade();

	//最大可以升到的等级
	int getMaxLevel();
	//最小可以升到的等级
	int getMinLevel();

	bool isGet();
	//最大的可以重生次数,如果为0表示没有重生的功能
	int getRebornMaxCount();
	//偏移值：当前这件东西是几级，他就会是1+offset
	int getMaxLevelOffset();



	//快速重生和升级是不是共存
	bool isQuickUpgradeAndQuickReborn();

}

public interface IItemData
{
	Item Iitem{get;}
	
}

public interface IManager
{
	List<IPayData> IData {get;}
	int ICurrentID {get;set;}
	List<int> ICurrentIDs{get;set;}
	
}
