/*
 * Holds the picker's items, selection and text styling as bindable properties, with no drawing or
 * event code in this class.
 */
namespace Bradadex.Member.Mobile.Controls;

/// <summary>
/// A wheel picker showing ItemSource inline; SelectedValue follows the wheel. It is drawn by
/// InlinePickerViewHandler (a number picker on Android).
/// </summary>
public class InlinePicker : View
{
    /// <summary>
    /// A defaultValueCreator gives each picker its own empty List. A plain default value would be
    /// one list shared by every instance, so adding to one picker's default items would change them
    /// all.
    /// </summary>
    public static readonly BindableProperty ItemSourceProperty =
        BindableProperty.Create(nameof(ItemSource), typeof(IList<string>), typeof(InlinePicker), defaultValueCreator: _ => new List<string>());

    /// <summary>
    /// Two-way by default, so a binding that sets no mode still receives the value written back as
    /// the selection changes.
    /// </summary>
    public static readonly BindableProperty SelectedValueProperty =
        BindableProperty.Create(nameof(SelectedValue), typeof(string), typeof(InlinePicker), defaultBindingMode: BindingMode.TwoWay);

    /// <summary>
    /// The gray default is paired with the black default of SelectedTextColor below.
    /// </summary>
    public static readonly BindableProperty TextColorProperty =
        BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(InlinePicker), Colors.Gray);

    public static readonly BindableProperty SelectedTextColorProperty =
        BindableProperty.Create(nameof(SelectedTextColor), typeof(Color), typeof(InlinePicker), Colors.Black);

    public static readonly BindableProperty FontSizeProperty =
        BindableProperty.Create(nameof(FontSize), typeof(double), typeof(InlinePicker), 18d);

    public static readonly BindableProperty FontFamilyProperty =
        BindableProperty.Create(nameof(FontFamily), typeof(string), typeof(InlinePicker));

    public IList<string> ItemSource
    {
        get => (IList<string>)GetValue(ItemSourceProperty);
        set => SetValue(ItemSourceProperty, value);
    }

    public string SelectedValue
    {
        get => (string)GetValue(SelectedValueProperty);
        set => SetValue(SelectedValueProperty, value);
    }

    public Color TextColor
    {
        get => (Color)GetValue(TextColorProperty);
        set => SetValue(TextColorProperty, value);
    }

    public Color SelectedTextColor
    {
        get => (Color)GetValue(SelectedTextColorProperty);
        set => SetValue(SelectedTextColorProperty, value);
    }

    public double FontSize
    {
        get => (double)GetValue(FontSizeProperty);
        set => SetValue(FontSizeProperty, value);
    }

    public string FontFamily
    {
        get => (string)GetValue(FontFamilyProperty);
        set => SetValue(FontFamilyProperty, value);
    }
}
