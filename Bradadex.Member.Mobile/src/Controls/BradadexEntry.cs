/*
 * Places a title label above a bordered grid that holds a BorderlessEntry and an optional icon,
 * with an error label underneath. The inner entry's text, placeholder, keyboard, length, read-only
 * state, alignment, height and AutomationId are bound to this view's properties, with this view as
 * the binding source. Changes to Title, HasTitle, the icon settings, IsValid, HasWarning and
 * ErrorsSource all go through UpdateState, which recomputes the title and icon visibility, the
 * icon's column, the border colour and the shown error together. TextChanged is handed straight to
 * the inner entry, and a tap on the icon runs IconClickCommand with IconClickCommandParameter.
 */
using System.Collections;
using System.Windows.Input;
using Microsoft.Maui.Controls.Shapes;
using Bradadex.Member.Mobile.Models.Observables;

namespace Bradadex.Member.Mobile.Controls;

/// <summary>
/// Form field: a title above a framed entry with an optional icon, and the first of ErrorsSource
/// shown under it while IsValid is false. The frame turns red while invalid and orange while
/// HasWarning. Focus changes run InputFieldFocusChangedCommand with true or false.
/// </summary>
public class BradadexEntry : ContentView, IValidity
{
    /// <summary>
    /// UpdateState copies Title into the label instead of binding it, which lets the same step hide
    /// the label when Title is empty.
    /// </summary>
    public static readonly BindableProperty TitleProperty =
        BindableProperty.Create(nameof(Title), typeof(string), typeof(BradadexEntry), propertyChanged: OnStateChanged);

    /// <summary>
    /// Defaults to true. Setting it to false hides the title even when Title has text.
    /// </summary>
    public static readonly BindableProperty HasTitleProperty =
        BindableProperty.Create(nameof(HasTitle), typeof(bool), typeof(BradadexEntry), true, propertyChanged: OnStateChanged);

    public static readonly BindableProperty TitleStyleProperty =
        BindableProperty.Create(nameof(TitleStyle), typeof(Style), typeof(BradadexEntry),
            propertyChanged: (b, o, n) => ((BradadexEntry)b)._title.Style = (Style)n);

    /// <summary>
    /// Two-way by default so typing flows back to a page binding. Unlike the other state
    /// properties, Text does not run UpdateState.
    /// </summary>
    public static readonly BindableProperty TextProperty =
        BindableProperty.Create(nameof(Text), typeof(string), typeof(BradadexEntry), defaultBindingMode: BindingMode.TwoWay);

    public static readonly BindableProperty PlaceholderProperty =
        BindableProperty.Create(nameof(Placeholder), typeof(string), typeof(BradadexEntry));

    public static readonly BindableProperty KeyboardProperty =
        BindableProperty.Create(nameof(Keyboard), typeof(Keyboard), typeof(BradadexEntry), Keyboard.Default);

    /// <summary>
    /// Defaults to int.MaxValue, which leaves the entry with no practical limit.
    /// </summary>
    public static readonly BindableProperty MaxLengthProperty =
        BindableProperty.Create(nameof(MaxLength), typeof(int), typeof(BradadexEntry), int.MaxValue);

    public static readonly BindableProperty IsReadOnlyProperty =
        BindableProperty.Create(nameof(IsReadOnly), typeof(bool), typeof(BradadexEntry), false);

    public static readonly BindableProperty HorizontalTextAlignmentProperty =
        BindableProperty.Create(nameof(HorizontalTextAlignment), typeof(TextAlignment), typeof(BradadexEntry), TextAlignment.Start);

    public static readonly BindableProperty EntryStyleProperty =
        BindableProperty.Create(nameof(EntryStyle), typeof(Style), typeof(BradadexEntry),
            propertyChanged: (b, o, n) => ((BradadexEntry)b)._entry.Style = (Style)n);

    /// <summary>
    /// -1 means no height request, so the entry sizes itself until a value is set.
    /// </summary>
    public static readonly BindableProperty EntryHeightProperty =
        BindableProperty.Create(nameof(EntryHeight), typeof(double), typeof(BradadexEntry), -1d);

    /// <summary>
    /// The default is a zero Thickness, so the border has no margin until one is given.
    /// </summary>
    public static readonly BindableProperty FrameMarginProperty =
        BindableProperty.Create(nameof(FrameMargin), typeof(Thickness), typeof(BradadexEntry), default(Thickness));

    /// <summary>
    /// The inner entry's behaviours (a mask, for instance).
    /// </summary>
    public static readonly BindableProperty EntryBehaviorsProperty =
        BindableProperty.Create(nameof(EntryBehaviors), typeof(IList<Microsoft.Maui.Controls.Behavior>), typeof(BradadexEntry),
            defaultValueCreator: b => ((BradadexEntry)b)._entry.Behaviors);

    /// <summary>
    /// Starts true, so the border shows grey or orange and no error appears until something sets it
    /// to false.
    /// </summary>
    public static readonly BindableProperty IsValidProperty =
        BindableProperty.Create(nameof(IsValid), typeof(bool), typeof(BradadexEntry), true, propertyChanged: OnStateChanged);

    /// <summary>
    /// Colours the border orange only while IsValid is true, and it never shows any text.
    /// </summary>
    public static readonly BindableProperty HasWarningProperty =
        BindableProperty.Create(nameof(HasWarning), typeof(bool), typeof(BradadexEntry), false, propertyChanged: OnStateChanged);

    /// <summary>
    /// The field's errors (LocalizedString or plain text); the first one is shown.
    /// </summary>
    public static readonly BindableProperty ErrorsSourceProperty =
        BindableProperty.Create(nameof(ErrorsSource), typeof(IEnumerable), typeof(BradadexEntry), propertyChanged: OnStateChanged);

    /// <summary>
    /// A source alone is not enough to show the icon, because ShowIcon also has to be true.
    /// </summary>
    public static readonly BindableProperty IconSourceProperty =
        BindableProperty.Create(nameof(IconSource), typeof(ImageSource), typeof(BradadexEntry), propertyChanged: OnStateChanged);

    /// <summary>
    /// Defaults to End, which places the icon after the entry.
    /// </summary>
    public static readonly BindableProperty IconPositionProperty =
        BindableProperty.Create(nameof(IconPosition), typeof(IconPosition), typeof(BradadexEntry), IconPosition.End, propertyChanged: OnStateChanged);

    public static readonly BindableProperty ShowIconProperty =
        BindableProperty.Create(nameof(ShowIcon), typeof(bool), typeof(BradadexEntry), true, propertyChanged: OnStateChanged);

    /// <summary>
    /// Bound to the icon's tap recognizer in the constructor, so it runs only when the icon is
    /// visible and tapped.
    /// </summary>
    public static readonly BindableProperty IconClickCommandProperty =
        BindableProperty.Create(nameof(IconClickCommand), typeof(ICommand), typeof(BradadexEntry));

    public static readonly BindableProperty IconClickCommandParameterProperty =
        BindableProperty.Create(nameof(IconClickCommandParameter), typeof(object), typeof(BradadexEntry));

    /// <summary>
    /// Executed with true or false on every focus change of the inner entry, without a CanExecute
    /// check.
    /// </summary>
    public static readonly BindableProperty InputFieldFocusChangedCommandProperty =
        BindableProperty.Create(nameof(InputFieldFocusChangedCommand), typeof(ICommand), typeof(BradadexEntry));

    readonly Label _title = new();
    /// <summary>
    /// The inner entry that every text-related binding targets. It always sits in grid column 1.
    /// </summary>
    readonly BorderlessEntry _entry = new() { HorizontalOptions = LayoutOptions.Fill };

    /// <summary>The inner entry's TextChanged, for behaviours listening on the field (EventToCommandBehavior).</summary>
    public event EventHandler<TextChangedEventArgs> TextChanged { add => _entry.TextChanged += value; remove => _entry.TextChanged -= value; }

    /// <summary>
    /// A fixed 24 by 24 size keeps the Auto column the same width whichever image is set.
    /// </summary>
    readonly Image _icon = new() { WidthRequest = 24, HeightRequest = 24, VerticalOptions = LayoutOptions.Center };
    readonly Border _frame = new() { Padding = new Thickness(12, 0), StrokeShape = new RoundRectangle { CornerRadius = 12 } };
    readonly Label _error = new();
    /// <summary>
    /// Column 0 and column 2 hold the icon at the start or at the end, and the Star column between
    /// them gives the entry the rest of the width.
    /// </summary>
    readonly Grid _field = new() { ColumnDefinitions = [new(GridLength.Auto), new(GridLength.Star), new(GridLength.Auto)], ColumnSpacing = 8 };

    public BradadexEntry()
    {
        // Also two-way, so the entry's typing reaches Text, and Text's own two-way binding carries
        // it on to the page.
        _entry.SetBinding(Entry.TextProperty, new Binding(nameof(Text), BindingMode.TwoWay, source: this));
        _entry.SetBinding(Entry.PlaceholderProperty, new Binding(nameof(Placeholder), source: this));
        _entry.SetBinding(Entry.KeyboardProperty, new Binding(nameof(Keyboard), source: this));
        _entry.SetBinding(Entry.MaxLengthProperty, new Binding(nameof(MaxLength), source: this));
        _entry.SetBinding(Entry.IsReadOnlyProperty, new Binding(nameof(IsReadOnly), source: this));
        _entry.SetBinding(Entry.HorizontalTextAlignmentProperty, new Binding(nameof(HorizontalTextAlignment), source: this));
        _entry.SetBinding(HeightRequestProperty, new Binding(nameof(EntryHeight), source: this));
        // An AutomationId set on this view is copied onto the inner entry.
        _entry.SetBinding(AutomationIdProperty, new Binding(nameof(AutomationId), source: this));
        // The argument arrives as a boxed bool, so the command has to accept object or bool. A
        // null command is skipped.
        _entry.Focused += (_, _) => InputFieldFocusChangedCommand?.Execute(true);
        _entry.Unfocused += (_, _) => InputFieldFocusChangedCommand?.Execute(false);

        _icon.SetBinding(Image.SourceProperty, new Binding(nameof(IconSource), source: this));
        var iconTap = new TapGestureRecognizer();
        // Because the command and parameter are bound instead of copied, replacing
        // IconClickCommand later takes effect on the same recognizer.
        iconTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(nameof(IconClickCommand), source: this));
        iconTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding(nameof(IconClickCommandParameter), source: this));
        _icon.GestureRecognizers.Add(iconTap);

        // The entry's column is fixed here, while the icon's column is left for UpdateState to set
        // from IconPosition.
        Grid.SetColumn(_entry, 1);
        _field.Children.Add(_entry);
        _field.Children.Add(_icon);
        _frame.Content = _field;
        // FrameMargin moves only the bordered field, not the title or the error label.
        _frame.SetBinding(MarginProperty, new Binding(nameof(FrameMargin), source: this));
        // Set as a dynamic resource, so the colour follows a change to that resource at run time.
        _error.SetDynamicResource(Label.TextColorProperty, "AlertError-400");

        Content = new VerticalStackLayout { Spacing = 4, Children = { _title, _frame, _error } };
        // Runs once so the title, icon, border and error match the default values before any
        // property has changed.
        UpdateState();
    }

    public string Title { get => (string)GetValue(TitleProperty); set => SetValue(TitleProperty, value); }

    public bool HasTitle { get => (bool)GetValue(HasTitleProperty); set => SetValue(HasTitleProperty, value); }

    public Style TitleStyle { get => (Style)GetValue(TitleStyleProperty); set => SetValue(TitleStyleProperty, value); }

    public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }

    public string Placeholder { get => (string)GetValue(PlaceholderProperty); set => SetValue(PlaceholderProperty, value); }

    public Keyboard Keyboard { get => (Keyboard)GetValue(KeyboardProperty); set => SetValue(KeyboardProperty, value); }

    public int MaxLength { get => (int)GetValue(MaxLengthProperty); set => SetValue(MaxLengthProperty, value); }

    public bool IsReadOnly { get => (bool)GetValue(IsReadOnlyProperty); set => SetValue(IsReadOnlyProperty, value); }

    public TextAlignment HorizontalTextAlignment { get => (TextAlignment)GetValue(HorizontalTextAlignmentProperty); set => SetValue(HorizontalTextAlignmentProperty, value); }

    public Style EntryStyle { get => (Style)GetValue(EntryStyleProperty); set => SetValue(EntryStyleProperty, value); }

    public double EntryHeight { get => (double)GetValue(EntryHeightProperty); set => SetValue(EntryHeightProperty, value); }

    public Thickness FrameMargin { get => (Thickness)GetValue(FrameMarginProperty); set => SetValue(FrameMarginProperty, value); }

    /// <summary>
    /// Getter only. The default-value creator returns the inner entry's own Behaviors list, so
    /// anything added here is attached directly to the inner entry.
    /// </summary>
    public IList<Microsoft.Maui.Controls.Behavior> EntryBehaviors => (IList<Microsoft.Maui.Controls.Behavior>)GetValue(EntryBehaviorsProperty);

    public bool IsValid { get => (bool)GetValue(IsValidProperty); set => SetValue(IsValidProperty, value); }

    public bool HasWarning { get => (bool)GetValue(HasWarningProperty); set => SetValue(HasWarningProperty, value); }

    public IEnumerable ErrorsSource { get => (IEnumerable)GetValue(ErrorsSourceProperty); set => SetValue(ErrorsSourceProperty, value); }

    public ImageSource IconSource { get => (ImageSource)GetValue(IconSourceProperty); set => SetValue(IconSourceProperty, value); }

    public IconPosition IconPosition { get => (IconPosition)GetValue(IconPositionProperty); set => SetValue(IconPositionProperty, value); }

    public bool ShowIcon { get => (bool)GetValue(ShowIconProperty); set => SetValue(ShowIconProperty, value); }

    public ICommand IconClickCommand { get => (ICommand)GetValue(IconClickCommandProperty); set => SetValue(IconClickCommandProperty, value); }

    public object IconClickCommandParameter { get => GetValue(IconClickCommandParameterProperty); set => SetValue(IconClickCommandParameterProperty, value); }

    public ICommand InputFieldFocusChangedCommand { get => (ICommand)GetValue(InputFieldFocusChangedCommandProperty); set => SetValue(InputFieldFocusChangedCommandProperty, value); }

    public void UnFocusInputField() => _entry.Unfocus();

    static void OnStateChanged(BindableObject bindable, object oldValue, object newValue) =>
        ((BradadexEntry)bindable).UpdateState();

    void UpdateState()
    {
        _title.Text = Title;
        // The title is hidden when HasTitle is false or Title is null or empty.
        _title.IsVisible = HasTitle && !string.IsNullOrEmpty(Title);

        // The icon is visible only when ShowIcon is true and a source is set, so ShowIcon with no
        // source keeps it hidden.
        _icon.IsVisible = ShowIcon && IconSource is not null;
        // Start puts the icon in column 0, before the entry. End and every other value put it in
        // column 2.
        Grid.SetColumn(_icon, IconPosition == IconPosition.Start ? 0 : 2);

        // Invalid wins over warning. IsValid false gives the error colour even when HasWarning is
        // true, HasWarning alone gives orange, and neither gives grey.
        _frame.SetDynamicResource(Border.StrokeProperty, !IsValid ? "AlertError-400" : HasWarning ? "Orange" : "Gray-300");

        // Only the first item of ErrorsSource is used, and a null or empty source gives no text.
        var error = ErrorsSource?.Cast<object>().FirstOrDefault();
        // A LocalizedString shows its Value, and any other item shows its ToString.
        _error.Text = error is LocalizedString localized ? localized.Value : error?.ToString();
        // The message shows only while IsValid is false and there is text. Changing the same
        // ErrorsSource collection in place does not refresh it until a watched property changes.
        _error.IsVisible = !IsValid && !string.IsNullOrEmpty(_error.Text);
    }
}
