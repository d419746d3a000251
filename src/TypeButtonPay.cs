/*
 * Lists the kinds of pay button, with None as zero, and declares a parameterless delegate that
 * returns a bool.
 */
using UnityEngine;
using System;

/// <summary>
/// 按钮的类型
/// </summary>
public enum TypeButtonPay{
	None=0,
	Unlock =1,
	Upgrade,
	Reborn,
	QuickUpgrade,
	QuickReborn
}

[Serializable]
 public delegate bool CallBack_Bool_V();
