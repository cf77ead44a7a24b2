/*
 * Bindable settings for a label's dashed underline: whether it shows, line thickness, distance
 * below the text, dash length and gap. The class only stores these values. DashedUnderlineTextView
 * reads them when it measures and draws, and multiplies each one by screen density.
 */
namespace Bradadex.Member.Mobile.Controls;

public class DashUnderlineLabel : Label
{
    /// <summary>
    /// The default is true, so a new label draws the underline unless this is turned off.
    /// </summary>
    public static readonly BindableProperty IsUnderlinedProperty =
        BindableProperty.Create(
            nameof(IsUnderlined),
            typeof(bool),
            typeof(DashUnderlineLabel),
            true);

    public bool IsUnderlined
    {
        get => (bool)GetValue(IsUnderlinedProperty);
        set => SetValue(IsUnderlinedProperty, value);
    }

    public static readonly BindableProperty UnderlineThicknessProperty =
        BindableProperty.Create(
            nameof(UnderlineThickness),
            typeof(double),
            typeof(DashUnderlineLabel),
            1.0);

    public double UnderlineThickness
    {
        get => (double)GetValue(UnderlineThicknessProperty);
        set => SetValue(UnderlineThicknessProperty, value);
    }

    /// <summary>
    /// Distance below each line's baseline at which the dashes are drawn; together with thickness,
    /// it also adds to the view's measured height.
    /// </summary>
    public static readonly BindableProperty UnderlineOffsetProperty =
        BindableProperty.Create(
            nameof(UnderlineOffset),
            typeof(double),
            typeof(DashUnderlineLabel),
            1.0);

    public double UnderlineOffset
    {
        get => (double)GetValue(UnderlineOffsetProperty);
        set => SetValue(UnderlineOffsetProperty, value);
    }

    /// <summary>
    /// Dash length and DashSpacing form the on/off pattern; the defaults of 4 and 4 give equal
    /// dashes and gaps.
    /// </summary>
    public static readonly BindableProperty DashLengthProperty =
     BindableProperty.Create(
         nameof(DashLength),
         typeof(double),
         typeof(DashUnderlineLabel),
         4.0);

    public double DashLength
    {
        get => (double)GetValue(DashLengthProperty);
        set => SetValue(DashLengthProperty, value);
    }

    public static readonly BindableProperty DashSpacingProperty =
        BindableProperty.Create(
            nameof(DashSpacing),
            typeof(double),
            typeof(DashUnderlineLabel),
            4.0);

    public double DashSpacing
    {
        get => (double)GetValue(DashSpacingProperty);
        set => SetValue(DashSpacingProperty, value);
    }

}
