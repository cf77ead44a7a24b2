/*
 * A tappable check box row whose state lives in bindable properties. Whenever IsChecked, Text,
 * DefaultColor or HighlightedColor changes, Refresh copies the current state into a private
 * CheckBox and Label. User taps reach only the row's gesture recognizer, which calls Toggle;
 * Toggle changes IsChecked, and that change runs Refresh. Refresh runs only from these change
 * callbacks, so nothing is pushed to the inner controls until one of the four properties is set to
 * a value that differs from its current one.
 */
namespace Bradadex.Member.Mobile.Views;

/// <summary>
/// A check box with its text beside it; tapping the row toggles it. Colors are resource keys: the text
/// takes HighlightedColor while checked and DefaultColor otherwise. Without IsDeselectable a checked box
/// stays checked when tapped (radio-button use).
/// </summary>
public class FormCheckbox : ContentView
{
    /// <summary>
    /// TwoWay by default, so a bound view model sees taps without declaring the mode.
    /// </summary>
    public static readonly BindableProperty IsCheckedProperty =
        BindableProperty.Create(nameof(IsChecked), typeof(bool), typeof(FormCheckbox), false, BindingMode.TwoWay, propertyChanged: (b, _, _) => ((FormCheckbox)b).Refresh());
    public static readonly BindableProperty TextProperty =
        BindableProperty.Create(nameof(Text), typeof(object), typeof(FormCheckbox), propertyChanged: (b, _, _) => ((FormCheckbox)b).Refresh());
    public static readonly BindableProperty GroupNameProperty =
        BindableProperty.Create(nameof(GroupName), typeof(string), typeof(FormCheckbox));
    /// <summary>
    /// True by default, so a plain check box toggles both ways unless turned off.
    /// </summary>
    public static readonly BindableProperty IsDeselectableProperty =
        BindableProperty.Create(nameof(IsDeselectable), typeof(bool), typeof(FormCheckbox), true);
    public static readonly BindableProperty DefaultColorProperty =
        BindableProperty.Create(nameof(DefaultColor), typeof(string), typeof(FormCheckbox), propertyChanged: (b, _, _) => ((FormCheckbox)b).Refresh());
    public static readonly BindableProperty HighlightedColorProperty =
        BindableProperty.Create(nameof(HighlightedColor), typeof(string), typeof(FormCheckbox), propertyChanged: (b, _, _) => ((FormCheckbox)b).Refresh());

    /// <summary>
    /// InputTransparent sends taps on the box to the row's recognizer, so the inner CheckBox never
    /// changes itself and IsChecked stays the single source of state.
    /// </summary>
    private readonly CheckBox _checkBox = new() { InputTransparent = true };
    private readonly Label _label = new() { VerticalOptions = LayoutOptions.Center };

    public FormCheckbox()
    {
        var row = new HorizontalStackLayout { Spacing = 8, Children = { _checkBox, _label } };
        // The whole row, label included, toggles the box.
        row.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(Toggle) });
        Content = row;
    }

    public bool IsChecked { get => (bool)GetValue(IsCheckedProperty); set => SetValue(IsCheckedProperty, value); }
    public object Text { get => GetValue(TextProperty); set => SetValue(TextProperty, value); }
    public string GroupName { get => (string)GetValue(GroupNameProperty); set => SetValue(GroupNameProperty, value); }
    public bool IsDeselectable { get => (bool)GetValue(IsDeselectableProperty); set => SetValue(IsDeselectableProperty, value); }
    public string DefaultColor { get => (string)GetValue(DefaultColorProperty); set => SetValue(DefaultColorProperty, value); }
    public string HighlightedColor { get => (string)GetValue(HighlightedColorProperty); set => SetValue(HighlightedColorProperty, value); }

    /// <summary>
    /// Example: checked with IsDeselectable false, the condition is false || false, so IsChecked
    /// stays true; unchecked always becomes checked.
    /// </summary>
    private void Toggle()
    {
        if (!IsChecked || IsDeselectable)
        {
            IsChecked = !IsChecked;
        }
    }

    private void Refresh()
    {
        // One-way push; the inner box only mirrors IsChecked.
        _checkBox.IsChecked = IsChecked;
        // A null Text clears the label; any other object shows its ToString().
        _label.Text = Text?.ToString();
        var key = IsChecked ? HighlightedColor : DefaultColor;
        // A null key, a missing resource or a non-Color value leaves the label's previous color in
        // place rather than resetting it.
        if (key != null && Application.Current?.Resources.TryGetValue(key, out var color) == true && color is Color c)
        {
            _label.TextColor = c;
        }
    }
}
