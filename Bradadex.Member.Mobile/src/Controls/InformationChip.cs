namespace Bradadex.Member.Mobile.Controls;

/// <summary>
/// A chip with the information glyph, StatusBadgeWidth wide.
/// </summary>
public class InformationChip : ChipView
{
    public InformationChip() => Text = MaterialOutlinedRounded.Info;

    public double StatusBadgeWidth
    {
        get => WidthRequest;
        set => WidthRequest = value;
    }
}
