/// <summary>
/// Opens the game's panels by name.
/// </summary>
public interface IUIInf
{
    void ShowPanel(string panelName);
}
