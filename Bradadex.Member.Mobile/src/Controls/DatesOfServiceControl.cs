/*
 * Puts a date entry and a calendar button in a two-column grid above a stacked list of error
 * labels, and passes user actions on to bindable commands instead of handling them. The entry's
 * text flows both ways through Text, with no parsing or formatting here. Errors are controlled
 * from outside: ErrorsSource fills the list and IsInputValid decides whether it shows. Every
 * command is optional, and a null command means the action is ignored.
 */
using System.Collections;
using System.Windows.Input;

namespace Bradadex.Member.Mobile.Controls;

/// <summary>
/// A date field (MM/dd/yyyy) with a calendar button and its error lines. Typing runs
/// LogInputCommand once the entry is completed; focus runs FocusCommand(true) and UnFocusCommand(false);
/// the button runs OpenCalendarCommand with OpenCalendarCommandParameter.
/// </summary>
public class DatesOfServiceControl : ContentView
{
    public static readonly BindableProperty TextProperty =
        BindableProperty.Create(nameof(Text), typeof(string), typeof(DatesOfServiceControl), null, BindingMode.TwoWay);

    /// <summary>
    /// Rebuilds the error list whenever a new source is assigned. Each item becomes a Label bound
    /// to its Value property, so an item without one shows blank text; assigning null empties the
    /// list.
    /// </summary>
    public static readonly BindableProperty ErrorsSourceProperty =
        BindableProperty.Create(nameof(ErrorsSource), typeof(IEnumerable), typeof(DatesOfServiceControl), null, BindingMode.TwoWay,
            propertyChanged: (bindable, _, newValue) => BindableLayout.SetItemsSource(((DatesOfServiceControl)bindable)._errors, (IEnumerable)newValue));

    public static readonly BindableProperty IsValidProperty =
        BindableProperty.Create(nameof(IsValid), typeof(bool), typeof(DatesOfServiceControl), true, BindingMode.TwoWay);

    /// <summary>
    /// The error list shows only when IsInputValid is false. The true default and the list's hidden
    /// starting state agree, because the callback does not fire for the default.
    /// </summary>
    public static readonly BindableProperty IsInputValidProperty =
        BindableProperty.Create(nameof(IsInputValid), typeof(bool), typeof(DatesOfServiceControl), true, BindingMode.TwoWay,
            propertyChanged: (bindable, _, newValue) => ((DatesOfServiceControl)bindable)._errors.IsVisible = !(bool)newValue);

    public static readonly BindableProperty OpenCalendarCommandProperty =
        BindableProperty.Create(nameof(OpenCalendarCommand), typeof(ICommand), typeof(DatesOfServiceControl));

    public static readonly BindableProperty OpenCalendarCommandParameterProperty =
        BindableProperty.Create(nameof(OpenCalendarCommandParameter), typeof(object), typeof(DatesOfServiceControl));

    public static readonly BindableProperty LogInputCommandProperty =
        BindableProperty.Create(nameof(LogInputCommand), typeof(ICommand), typeof(DatesOfServiceControl));

    public static readonly BindableProperty FocusCommandProperty =
        BindableProperty.Create(nameof(FocusCommand), typeof(ICommand), typeof(DatesOfServiceControl));

    public static readonly BindableProperty UnFocusCommandProperty =
        BindableProperty.Create(nameof(UnFocusCommand), typeof(ICommand), typeof(DatesOfServiceControl));

    /// <summary>
    /// A field so that the ErrorsSource and IsInputValid callbacks can reach the list after
    /// construction.
    /// </summary>
    private readonly VerticalStackLayout _errors = new() { IsVisible = false };

    public DatesOfServiceControl()
    {
        // The placeholder only suggests the format; no mask or validation is applied to what is
        // typed.
        var entry = new Entry { Placeholder = "MM/dd/yyyy", Keyboard = Keyboard.Numeric };
        entry.SetBinding(Entry.TextProperty, new Binding(nameof(Text), BindingMode.TwoWay, source: this));
        // Focus passes true and unfocus passes false, so one command bound to both can tell them
        // apart.
        entry.Focused += (_, _) => FocusCommand?.Execute(true);
        entry.Unfocused += (_, _) => UnFocusCommand?.Execute(false);
        // Runs only when the user submits the entry, not on every keystroke, and passes no
        // parameter.
        entry.Completed += (_, _) => LogInputCommand?.Execute(null);

        var calendarButton = new Button { Text = "Calendar" };
        calendarButton.Clicked += (_, _) => OpenCalendarCommand?.Execute(OpenCalendarCommandParameter);

        BindableLayout.SetItemTemplate(_errors, new DataTemplate(() =>
        {
            var label = new Label();
            label.SetBinding(Label.TextProperty, "Value");
            return label;
        }));

        // The star column gives the entry the remaining width, and the Auto column sizes to the
        // button's text. The entry goes to column 0 by default.
        var field = new Grid { ColumnDefinitions = { new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Auto) } };
        field.Add(entry);
        field.Add(calendarButton, 1);
        Content = new VerticalStackLayout { Children = { field, _errors } };
    }

    public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }

    public IEnumerable ErrorsSource { get => (IEnumerable)GetValue(ErrorsSourceProperty); set => SetValue(ErrorsSourceProperty, value); }

    public bool IsValid { get => (bool)GetValue(IsValidProperty); set => SetValue(IsValidProperty, value); }

    public bool IsInputValid { get => (bool)GetValue(IsInputValidProperty); set => SetValue(IsInputValidProperty, value); }

    public ICommand OpenCalendarCommand { get => (ICommand)GetValue(OpenCalendarCommandProperty); set => SetValue(OpenCalendarCommandProperty, value); }

    public object OpenCalendarCommandParameter { get => GetValue(OpenCalendarCommandParameterProperty); set => SetValue(OpenCalendarCommandParameterProperty, value); }

    public ICommand LogInputCommand { get => (ICommand)GetValue(LogInputCommandProperty); set => SetValue(LogInputCommandProperty, value); }

    public ICommand FocusCommand { get => (ICommand)GetValue(FocusCommandProperty); set => SetValue(FocusCommandProperty, value); }

    public ICommand UnFocusCommand { get => (ICommand)GetValue(UnFocusCommandProperty); set => SetValue(UnFocusCommandProperty, value); }
}
