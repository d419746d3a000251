/*
 * Declares delegate types, each named after its return and argument types, for example a test on
 * an IPayData or a factory that returns one.
 */
using UnityEngine;
using System.Collections.Generic;


public delegate void  CallBack_Void_I(int i);



public delegate bool Callback_B_IPayData (IPayData data);

public delegate IPayData Callback_IPayData_V ();





public delegate int  Callback_I_ListString( List<string> ls);





public delegate GameObject Callback_GameObject_V();



/// <summary>
/// Gets an item id with its level before and after a change.
/// </summary>
public delegate void Callback_V_III(int itemID, int oldLevel, int newLevel);
