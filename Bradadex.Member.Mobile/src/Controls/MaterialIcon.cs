/*
 * Turns a Label into an icon: change callbacks copy Icon into Text and a solid IconBrush's colour
 * into TextColor, and the parent-set hook mirrors it horizontally in a right-to-left flow when
 * asked to.
 */
namespace Bradadex.Member.Mobile.Controls;

/// <summary>
/// A Material Symbols glyph (Icon) drawn in the colour of IconBrush; FlipIconForRightToLeft mirrors it in
/// right-to-left layouts.
/// </summary>
public class MaterialIcon : Label
{
    public static readonly BindableProperty IconProperty =
        BindableProperty.Create(nameof(Icon), typeof(string), typeof(MaterialIcon),
            propertyChanged: (b, o, n) => ((MaterialIcon)b).Text = (string)n);

    public static readonly BindableProperty IconBrushProperty =
        BindableProperty.Create(nameof(IconBrush), typeof(Brush), typeof(MaterialIcon),
            propertyChanged: (b, o, n) => ((MaterialIcon)b).TextColor = (n as SolidColorBrush)?.Color);

    public string Icon
    {
        get => (string)GetValue(IconProperty);
        set => SetValue(IconProperty, value);
    }

    public Brush IconBrush
    {
        get => (Brush)GetValue(IconBrushProperty);
        set => SetValue(IconBrushProperty, value);
    }

    public bool FlipIconForRightToLeft { get; set; }

    protected override void OnParentSet()
    {
        base.OnParentSet();
        // Evaluated only when the parent is set, so FlipIconForRightToLeft and the flow direction
        // must be in place before the icon joins the tree.
        ScaleX = FlipIconForRightToLeft && ((IVisualElementController)this).EffectiveFlowDirection.HasFlag(EffectiveFlowDirection.RightToLeft) ? -1 : 1;
    }
}
