using System;
using System.Collections.Generic;

/// <summary>
/// One channel's text table, matched by exact string equality on channel.
/// </summary>
[Serializable]
public class Localize
{
    /// <summary>
    /// 渠道编号
    /// </summary>
    public string channel = "";
    /// <summary>
    /// TheData
    /// </summary>
    public List<LocalizeItem> items;
}
