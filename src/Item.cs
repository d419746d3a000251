/// <summary>
/// An item of the game's catalogue, as IItemData hands it out.
/// </summary>
public class Item
{
}
