namespace Bradadex.Member.Mobile.Controls;

/// <summary>
/// Transparent layer a ComboBox lays over its BaseView while its drop-down is open. It holds the
/// combo box bounds; ComboBoxViewHandler calls CloseDropDown for a touch outside them.
/// </summary>
public class ComboBoxBackgroundView : ContentView
{
    public Action CloseDropDown { get; set; }

    public double XPosition { get; set; }

    public double YPosition { get; set; }

    public double ComboBoxWidth { get; set; }

    public double ComboBoxHeight { get; set; }
}
