/*
 * A reusable content view for an empty state, with two lines of text and a hyperlink whose text,
 * automation id and async command a page sets through bindings. Each CLR property reads and writes
 * through GetValue and SetValue on its matching BindableProperty, so bindings and direct
 * assignments share one stored value.
 */
using CommunityToolkit.Mvvm.Input;

namespace Bradadex.Member.Mobile.Controls;

public partial class NoIdCardsView : ContentView
{
    /// <summary>
    /// All five properties default to null and bind TwoWay by default, so a binding with no
    /// explicit mode can write values back to its source.
    /// </summary>
    public static readonly BindableProperty PrimaryTextProperty = BindableProperty.Create(
        nameof(PrimaryText),
        typeof(string),
        typeof(NoIdCardsView),
        null,
        BindingMode.TwoWay);

    public static readonly BindableProperty SecondaryTextProperty = BindableProperty.Create(
        nameof(SecondaryText),
        typeof(string),
        typeof(NoIdCardsView),
        null,
        BindingMode.TwoWay);

    public static readonly BindableProperty HyperlinkTextProperty = BindableProperty.Create(
        nameof(HyperlinkText),
        typeof(string),
        typeof(NoIdCardsView),
        null,
        BindingMode.TwoWay);

    /// <summary>
    /// The type is AsyncRelayCommand, not ICommand, so a bound command must be that class or a
    /// subclass.
    /// </summary>
    public static readonly BindableProperty HyperlinkCommandProperty = BindableProperty.Create(
        nameof(HyperlinkCommand),
        typeof(AsyncRelayCommand),
        typeof(NoIdCardsView),
        null,
        BindingMode.TwoWay);

    public static readonly BindableProperty HyperlinkAutomationIdProperty = BindableProperty.Create(
        nameof(HyperlinkAutomationId),
        typeof(string),
        typeof(NoIdCardsView),
        null,
        BindingMode.TwoWay);

    public NoIdCardsView()
    {
        // Builds the child elements declared in this control's XAML.
        InitializeComponent();
    }

    public string PrimaryText
    {
        get => (string)GetValue(PrimaryTextProperty);
        set => SetValue(PrimaryTextProperty, value);
    }

    public string SecondaryText
    {
        get => (string)GetValue(SecondaryTextProperty);
        set => SetValue(SecondaryTextProperty, value);
    }

    public string HyperlinkText
    {
        get => (string)GetValue(HyperlinkTextProperty);
        set => SetValue(HyperlinkTextProperty, value);
    }

    public AsyncRelayCommand HyperlinkCommand
    {
        // Returns null until a command is assigned, because the property's default is null.
        get => (AsyncRelayCommand)GetValue(HyperlinkCommandProperty);
        set => SetValue(HyperlinkCommandProperty, value);
    }

    public string HyperlinkAutomationId
    {
        get => (string)GetValue(HyperlinkAutomationIdProperty);
        set => SetValue(HyperlinkAutomationIdProperty, value);
    }
}
