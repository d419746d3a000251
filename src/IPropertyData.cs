using UnityEngine;

/// <summary>
/// 控制野外界面的怪物的信息
/// </summary>
public interface IPropertyData
{
	//现在这一级到下一级需要升多少级
	int getPropertyDataByLevel(int level);
}
