/// <summary>
/// Names the channel SDKs a build can serve and picks the SDKInstance class for one of them;
/// CreateSDKInstance makes a new object on each call, so no instance is shared between callers.
/// </summary>
public enum SDKType
{
    Baidu,
    WanDouJia,
    Qihoo,
    QQ,
    PPS,
    AnZhi,
    Momo,
    MI
}

/// <summary>
/// Makes the SDKInstance subclass of each channel SDK; a type without one gets SDKInstance.
/// </summary>
public class SDKFactory
{
    public SDKInstance CreateSDKInstance(SDKType type)
    {
        switch (type)
        {
            case SDKType.WanDouJia:
                return new WandoujiaSDKInstance();
            case SDKType.Qihoo:
                return new QihooSDKInstance();
            case SDKType.QQ:
                return new QQSDKInstance();
            case SDKType.PPS:
                return new PPSSDKInstance();
            case SDKType.AnZhi:
                return new AnZhiSDKInstance();
            case SDKType.Momo:
                return new MomoSDKInstance();
            case SDKType.MI:
                return new MISDKInstance();
            // Baidu has no case above and lands here, as does any integer cast to SDKType outside
            // the named values.
            default:
                return new SDKInstance();
        }
    }
}
