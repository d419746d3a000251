/// <summary>
/// One entry of a charge item: nums of itemId, with the charge that pays for it.
/// </summary>
[System.Serializable]
public class ChargeItemContent
{
	public int itemId;

	public int nums;

	public int chargeId;
}
