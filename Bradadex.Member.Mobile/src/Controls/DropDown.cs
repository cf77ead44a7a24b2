/*
 * Adds selection reporting through a command, and a lock while loading, to the inherited
 * drop-down.
 */
using System.Windows.Input;

namespace Bradadex.Member.Mobile.Controls;

/// <summary>
/// Drop-down of ItemsSource: a new selection runs SelectionChangedCommand with the selected item;
/// it is disabled while IsLoading.
/// </summary>
public class DropDown : BradadexDropDown
{
    public static readonly BindableProperty SelectionChangedCommandProperty =
        BindableProperty.Create(nameof(SelectionChangedCommand), typeof(ICommand), typeof(DropDown));

    /// <summary>
    /// While loading, IsEnabled is forced to false; when loading ends it is forced back to true,
    /// replacing any IsEnabled value set directly in between.
    /// </summary>
    public static readonly BindableProperty IsLoadingProperty =
        BindableProperty.Create(nameof(IsLoading), typeof(bool), typeof(DropDown), false, BindingMode.TwoWay,
            propertyChanged: (bindable, _, newValue) => ((DropDown)bindable).IsEnabled = !(bool)newValue);

    public DropDown()
    {
        // Passes the item selected at the moment the index changes; with a null command nothing
        // runs.
        SelectedIndexChanged += (_, _) => SelectionChangedCommand?.Execute(SelectedItem);
    }

    public ICommand SelectionChangedCommand
    {
        get => (ICommand)GetValue(SelectionChangedCommandProperty);
        set => SetValue(SelectionChangedCommandProperty, value);
    }

    public bool IsLoading
    {
        get => (bool)GetValue(IsLoadingProperty);
        set => SetValue(IsLoadingProperty, value);
    }
}
