namespace Bradadex.Member.Mobile.Views;

/// <summary>
/// The side of the screen a flyout panel opens from.
/// </summary>
public enum FlyoutPlacement
{
    Left,
    Right
}
