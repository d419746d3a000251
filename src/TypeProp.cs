/*
 * Lists prop kinds with explicit values that start at three, not zero.
 */
using UnityEngine;



public enum TypeProp
{
	Double = 3,                                 //双倍
	Shield = 4,                                 //保护盾

	Clear = 5,                                  //清除上传值
}
