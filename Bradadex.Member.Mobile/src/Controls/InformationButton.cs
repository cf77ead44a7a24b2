namespace Bradadex.Member.Mobile.Controls;

/// <summary>
/// An information glyph StatusBadgeWidth wide.
/// </summary>
public class InformationButton : MaterialIcon
{
    public InformationButton() => Icon = MaterialOutlinedRounded.Info;

    public double StatusBadgeWidth
    {
        get => WidthRequest;
        set => WidthRequest = value;
    }
}
