using System.Windows.Input;

namespace Bradadex.Member.Mobile.Controls;

/// <summary>
/// Picker of ItemsSource; opening and closing it runs FocusChangedCommand with true or false.
/// </summary>
public class BradadexDropDown : Picker
{
    public static readonly BindableProperty FocusChangedCommandProperty =
        BindableProperty.Create(nameof(FocusChangedCommand), typeof(ICommand), typeof(BradadexDropDown));

    public BradadexDropDown()
    {
        Focused += (_, _) => FocusChangedCommand?.Execute(true);
        Unfocused += (_, _) => FocusChangedCommand?.Execute(false);
    }

    public ICommand FocusChangedCommand
    {
        get => (ICommand)GetValue(FocusChangedCommandProperty);
        set => SetValue(FocusChangedCommandProperty, value);
    }
}
