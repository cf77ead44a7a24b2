/*
 * Adds two bindable properties to Button that feed its own members. Setting Source copies the
 * image into ImageSource, and setting StrokeShape turns a RoundRectangle into the button's single
 * CornerRadius.
 */
using Microsoft.Maui.Controls.Shapes;

namespace Bradadex.Member.Mobile.Controls;

/// <summary>
/// The app's button: a Button whose icon is set through Source and whose rounded outline comes
/// from StrokeShape (a RoundRectangle's largest corner radius).
/// </summary>
public class BradadexButton : Button
{
    /// <summary>
    /// The copy runs only when Source changes, so setting ImageSource directly later is not
    /// reflected back in Source.
    /// </summary>
    public static readonly BindableProperty SourceProperty =
        BindableProperty.Create(nameof(Source), typeof(ImageSource), typeof(BradadexButton),
            propertyChanged: (bindable, oldValue, newValue) => ((BradadexButton)bindable).ImageSource = (ImageSource)newValue);

    public static readonly BindableProperty StrokeShapeProperty =
        BindableProperty.Create(nameof(StrokeShape), typeof(IShape), typeof(BradadexButton),
            propertyChanged: OnStrokeShapeChanged);

    public ImageSource Source
    {
        get => (ImageSource)GetValue(SourceProperty);
        set => SetValue(SourceProperty, value);
    }

    public IShape StrokeShape
    {
        get => (IShape)GetValue(StrokeShapeProperty);
        set => SetValue(StrokeShapeProperty, value);
    }

    /// <summary>
    /// A Button has only one corner radius, so the largest of the four corners is taken and
    /// truncated to int. With TopLeft 8.5 and the rest 4, the result is 8. Any other shape, or
    /// null, leaves CornerRadius as it was.
    /// </summary>
    static void OnStrokeShapeChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (newValue is RoundRectangle { CornerRadius: var radius })
            ((BradadexButton)bindable).CornerRadius = (int)Math.Max(Math.Max(radius.TopLeft, radius.TopRight), Math.Max(radius.BottomLeft, radius.BottomRight));
    }
}
