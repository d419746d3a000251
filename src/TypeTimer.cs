/*
 * Lists timer display formats, from hours down to seconds only, numbered 0 to 2.
 */
using UnityEngine;


public enum TypeTimer
{
	Hours_Minuts_Seconds,         //Hours:Minuts:Seconds
	Minuts_Seconds,               //Minuts:Seconds
	Seconds,             		   //Seconds
}
