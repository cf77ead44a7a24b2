namespace Bradadex.Member.Mobile.Controls;

/// <summary>
/// The app's check box; BorderColor is the outline colour styles give it for the unchecked state.
/// </summary>
public class BradadexCheckBox : CheckBox
{
    public static readonly BindableProperty BorderColorProperty =
        BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(BradadexCheckBox));

    public Color BorderColor
    {
        get => (Color)GetValue(BorderColorProperty);
        set => SetValue(BorderColorProperty, value);
    }
}
