namespace Bradadex.Member.Mobile.Views;

/// <summary>
/// The vendor filter flyout panel; it sits on the side given by FlyoutPlacement.
/// </summary>
public class VendorFilter : ContentView
{
    public FlyoutPlacement FlyoutPlacement
    {
        get => HorizontalOptions.Alignment == LayoutAlignment.End ? FlyoutPlacement.Right : FlyoutPlacement.Left;
        set => HorizontalOptions = value == FlyoutPlacement.Right ? LayoutOptions.End : LayoutOptions.Start;
    }

    public VendorFilter()
    {
        FlyoutPlacement = FlyoutPlacement.Left;
    }
}
