/// <summary>
/// A configured charge, as ChargeData lists them.
/// </summary>
[System.Serializable]
public class chargeConfig
{
}
