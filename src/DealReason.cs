/// <summary>
/// Why a purchase was dealt, as IPayData.dealSuccess receives it.
/// </summary>
public enum DealReason
{
}
