/*
 * Stacks a title label, a bordered Editor, a counter label and an error label. The inner editor's
 * text, placeholder, keyboard, sizing and AutomationId are bound to this view's bindable
 * properties, so a page binds only to the wrapper. Changes to Text, MaxLength, ErrorSource,
 * IsValid and ShowCharacterCount all go through UpdateState, which recomputes the editor's limit,
 * the counter, the border colour and the shown error together from the current values. The two
 * style properties skip UpdateState and are pushed straight onto their inner controls.
 */
using System.Collections;
using Microsoft.Maui.Controls.Shapes;
using Bradadex.Member.Mobile.Models.Observables;

namespace Bradadex.Member.Mobile.Controls;

/// <summary>
/// Multi-line form field: a title above a framed editor, an optional "count/max" counter and the
/// first of ErrorSource under it while IsValid is false. The editor's focus and text changes are
/// raised as this view's Focused, Unfocused and TextChanged.
/// </summary>
public class BradadexEditor : ContentView, IValidity
{
    public static readonly BindableProperty TitleProperty =
        BindableProperty.Create(nameof(Title), typeof(string), typeof(BradadexEditor));

    public static readonly BindableProperty TitleStyleProperty =
        BindableProperty.Create(nameof(TitleStyle), typeof(Style), typeof(BradadexEditor),
            propertyChanged: (b, o, n) => ((BradadexEditor)b)._title.Style = (Style)n);

    /// <summary>
    /// Two-way by default, so typing in the inner editor flows back to a page binding without the
    /// page asking for it. Each change also refreshes the counter.
    /// </summary>
    public static readonly BindableProperty TextProperty =
        BindableProperty.Create(nameof(Text), typeof(string), typeof(BradadexEditor), defaultBindingMode: BindingMode.TwoWay, propertyChanged: OnStateChanged);

    public static readonly BindableProperty PlaceholderProperty =
        BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(BradadexEditor));

    public static readonly BindableProperty KeyboardProperty =
        BindableProperty.Create(nameof(Keyboard), typeof(Keyboard), typeof(BradadexEditor), Keyboard.Default);

    /// <summary>
    /// Typed as double but clamped to int in UpdateState. The default of int.MaxValue leaves the
    /// editor with no practical limit.
    /// </summary>
    public static readonly BindableProperty MaxLengthProperty =
        BindableProperty.Create(nameof(MaxLength), typeof(double), typeof(BradadexEditor), (double)int.MaxValue, propertyChanged: OnStateChanged);

    public static readonly BindableProperty MaximumHeightProperty =
        BindableProperty.Create(nameof(MaximumHeight), typeof(double), typeof(BradadexEditor), double.PositiveInfinity);

    /// <summary>
    /// -1 means no height request, so the editor sizes itself until a value is set.
    /// </summary>
    public static readonly BindableProperty EditorHeightRequestProperty =
        BindableProperty.Create(nameof(EditorHeightRequest), typeof(double), typeof(BradadexEditor), -1d);

    public static readonly BindableProperty EditorStyleProperty =
        BindableProperty.Create(nameof(EditorStyle), typeof(Style), typeof(BradadexEditor),
            propertyChanged: (b, o, n) => ((BradadexEditor)b)._editor.Style = (Style)n);

    public static readonly BindableProperty AutoSizeProperty =
        BindableProperty.Create(nameof(AutoSize), typeof(EditorAutoSizeOption), typeof(BradadexEditor), EditorAutoSizeOption.Disabled);

    /// <summary>
    /// Only assigning a new source runs UpdateState. Adding to or removing from the same collection
    /// in place does not refresh the shown error until another watched property changes.
    /// </summary>
    public static readonly BindableProperty ErrorSourceProperty =
        BindableProperty.Create(nameof(ErrorSource), typeof(IEnumerable), typeof(BradadexEditor), propertyChanged: OnStateChanged);

    /// <summary>
    /// Starts true, so no red border and no error appear until something sets it to false.
    /// </summary>
    public static readonly BindableProperty IsValidProperty =
        BindableProperty.Create(nameof(IsValid), typeof(bool), typeof(BradadexEditor), true, propertyChanged: OnStateChanged);

    public static readonly BindableProperty ShowCharacterCountProperty =
        BindableProperty.Create(nameof(ShowCharacterCount), typeof(bool), typeof(BradadexEditor), false, propertyChanged: OnStateChanged);

    readonly Label _title = new();
    readonly Editor _editor = new();
    /// <summary>
    /// The stroke colour of this outline is set in UpdateState according to IsValid.
    /// </summary>
    readonly Border _frame = new() { Padding = new Thickness(12, 4), StrokeShape = new RoundRectangle { CornerRadius = 12 } };
    readonly Label _counter = new() { HorizontalOptions = LayoutOptions.End };
    readonly Label _error = new();

    public BradadexEditor()
    {
        // Every binding uses source: this, so the inner controls follow this view's properties
        // whatever BindingContext the page passes down.
        _title.SetBinding(Label.TextProperty, new Binding(nameof(Title), source: this));
        // Also two-way, so the editor's typing reaches Text, and Text's own two-way binding
        // carries it on to the page.
        _editor.SetBinding(Editor.TextProperty, new Binding(nameof(Text), BindingMode.TwoWay, source: this));
        _editor.SetBinding(Editor.PlaceholderProperty, new Binding(nameof(Placeholder), source: this));
        _editor.SetBinding(Editor.KeyboardProperty, new Binding(nameof(Keyboard), source: this));
        _editor.SetBinding(Editor.AutoSizeProperty, new Binding(nameof(AutoSize), source: this));
        _editor.SetBinding(HeightRequestProperty, new Binding(nameof(EditorHeightRequest), source: this));
        _editor.SetBinding(MaximumHeightRequestProperty, new Binding(nameof(MaximumHeight), source: this));
        // An AutomationId set on this view is copied onto the inner editor.
        _editor.SetBinding(AutomationIdProperty, new Binding(nameof(AutomationId), source: this));
        // The editor's events are raised again with this view as both the sender and the
        // FocusEventArgs element, so handlers see the wrapper and not the inner Editor.
        _editor.Focused += (_, e) => Focused?.Invoke(this, new FocusEventArgs(this, true));
        _editor.Unfocused += (_, e) => Unfocused?.Invoke(this, new FocusEventArgs(this, false));
        _editor.TextChanged += (_, e) => TextChanged?.Invoke(this, e);
        _frame.Content = _editor;
        // Set as a dynamic resource, so the colour follows a change to that resource at run time.
        _error.SetDynamicResource(Label.TextColorProperty, "AlertError-400");

        Content = new VerticalStackLayout { Spacing = 4, Children = { _title, _frame, _counter, _error } };
        // Runs once so the counter, border and error match the default values before any property
        // has changed.
        UpdateState();
    }

    /// <summary>
    /// The new keyword hides VisualElement.Focused. Handlers attached through a VisualElement-typed
    /// reference subscribe to the base event, which the code here does not raise.
    /// </summary>
    public new event EventHandler<FocusEventArgs> Focused;

    public new event EventHandler<FocusEventArgs> Unfocused;

    public event EventHandler<TextChangedEventArgs> TextChanged;

    public string Title { get => (string)GetValue(TitleProperty); set => SetValue(TitleProperty, value); }

    public Style TitleStyle { get => (Style)GetValue(TitleStyleProperty); set => SetValue(TitleStyleProperty, value); }

    public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }

    public string Placeholder { get => (string)GetValue(PlaceholderProperty); set => SetValue(PlaceholderProperty, value); }

    public Keyboard Keyboard { get => (Keyboard)GetValue(KeyboardProperty); set => SetValue(KeyboardProperty, value); }

    public double MaxLength { get => (double)GetValue(MaxLengthProperty); set => SetValue(MaxLengthProperty, value); }

    public double MaximumHeight { get => (double)GetValue(MaximumHeightProperty); set => SetValue(MaximumHeightProperty, value); }

    public double EditorHeightRequest { get => (double)GetValue(EditorHeightRequestProperty); set => SetValue(EditorHeightRequestProperty, value); }

    public Style EditorStyle { get => (Style)GetValue(EditorStyleProperty); set => SetValue(EditorStyleProperty, value); }

    public EditorAutoSizeOption AutoSize { get => (EditorAutoSizeOption)GetValue(AutoSizeProperty); set => SetValue(AutoSizeProperty, value); }

    public IEnumerable ErrorSource { get => (IEnumerable)GetValue(ErrorSourceProperty); set => SetValue(ErrorSourceProperty, value); }

    public bool IsValid { get => (bool)GetValue(IsValidProperty); set => SetValue(IsValidProperty, value); }

    public bool ShowCharacterCount { get => (bool)GetValue(ShowCharacterCountProperty); set => SetValue(ShowCharacterCountProperty, value); }

    public void FocusInputField() => _editor.Focus();

    public void UnFocusInputField() => _editor.Unfocus();

    static void OnStateChanged(BindableObject bindable, object oldValue, object newValue) =>
        ((BradadexEditor)bindable).UpdateState();

    void UpdateState()
    {
        // Clamping before the cast keeps a MaxLength above int.MaxValue, such as 1e10, at
        // int.MaxValue instead of overflowing. A fractional value such as 140.7 truncates to 140.
        _editor.MaxLength = (int)Math.Min(MaxLength, int.MaxValue);
        _counter.IsVisible = ShowCharacterCount;
        // Reads back the editor's clamped limit. With "Hello" and MaxLength 140 the counter shows
        // 5/140, and null text counts as 0.
        _counter.Text = $"{Text?.Length ?? 0}/{_editor.MaxLength}";

        _frame.SetDynamicResource(Border.StrokeProperty, IsValid ? "Gray-300" : "AlertError-400");
        // Only the first item is shown, and a null or empty source gives no text.
        var error = ErrorSource?.Cast<object>().FirstOrDefault();
        // A LocalizedString shows its Value, and any other item shows its ToString.
        _error.Text = error is LocalizedString localized ? localized.Value : error?.ToString();
        // The message shows only while IsValid is false and there is text, so errors alone stay
        // hidden while the field counts as valid.
        _error.IsVisible = !IsValid && !string.IsNullOrEmpty(_error.Text);
    }
}
