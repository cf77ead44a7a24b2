namespace Bradadex.Member.Mobile.Controls;

/// <summary>
/// Shows its landscape child turned a quarter turn, so it fills a portrait area: the child is
/// measured and placed with width and height swapped, then rotated 90 degrees about its centre.
/// </summary>
public class LandscapeToPortraitImageLayout : BasicLayout
{
    public override Size MeasureChildren(double widthConstraint, double heightConstraint)
    {
        if (Children.FirstOrDefault() is not IView child)
            return Size.Zero;

        var size = child.Measure(heightConstraint, widthConstraint);
        return new Size(size.Height, size.Width);
    }

    public override void LayoutChildren(double x, double y, double width, double height)
    {
        if (Children.FirstOrDefault() is not VisualElement child)
            return;

        child.Rotation = 90;
        ((IView)child).Arrange(new Rect(x + (width - height) / 2, y + (height - width) / 2, height, width));
    }
}
