/*
 * Attaches one tint behaviour to each image and passes DefaultTintColor on to it.
 */
using CommunityToolkit.Maui.Behaviors;

namespace Bradadex.Member.Mobile.Controls;

/// <summary>
/// Image of the vendor cards, tinted with DefaultTintColor.
/// </summary>
public class ExtendedImage : Image
{
    public static readonly BindableProperty DefaultTintColorProperty =
        BindableProperty.Create(nameof(DefaultTintColor), typeof(Color), typeof(ExtendedImage), propertyChanged: OnDefaultTintColorChanged);

    /// <summary>
    /// The colour callback writes straight to this instance. It does not fire for the null default,
    /// so no tint is set until a colour is assigned.
    /// </summary>
    readonly IconTintColorBehavior _tint = new();

    public ExtendedImage()
    {
        Behaviors.Add(_tint);
    }

    public Color DefaultTintColor
    {
        get => (Color)GetValue(DefaultTintColorProperty);
        set => SetValue(DefaultTintColorProperty, value);
    }

    static void OnDefaultTintColorChanged(BindableObject bindable, object oldValue, object newValue) =>
        ((ExtendedImage)bindable)._tint.TintColor = (Color)newValue;
}
