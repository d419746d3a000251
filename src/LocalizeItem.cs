/// <summary>
/// A key with its text. The key is also emitted as a constant name in Res.
/// </summary>
public class LocalizeItem
{
    /// <summary>
    /// 资源ID
    /// </summary>
    public string key = "";

    /// <summary>
    /// 文本
    /// </summary>
    public string value = "";
}
