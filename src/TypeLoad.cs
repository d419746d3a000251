using UnityEngine;

/// <summary>
/// 战斗类型
/// </summary>
public enum TypeLoad
{
	/// <summary>
	/// Explicit 0 and 1 keep saved or sent battle modes stable.
	/// </summary>
	Intelligent = 0,           //智能战斗
	Manually = 1,              //手动战斗
	
}
