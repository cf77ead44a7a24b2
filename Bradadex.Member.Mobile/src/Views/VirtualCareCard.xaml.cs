/*
 * Defines a reusable card view, built on a Grid, whose content is supplied through bindable
 * properties: an icon and its size, header, description and response-time texts, an optional
 * coloured pill, a command, a destination page name, a loading flag and an automation id. Each CLR
 * property reads and writes the value held by the bindable-property system, so values set in XAML
 * or by bindings and values set in code are the same value. Every property is registered OneWay,
 * so changes flow from a binding source into the card and are not pushed back. The constructor
 * only builds the visual tree declared in the paired XAML file.
 */
using System.Windows.Input;

namespace Bradadex.Member.Mobile.Views;

public partial class VirtualCareCard : Grid
{
    /// <summary>
    /// Registration uses nameof, so renaming a wrapper property also renames the key that bindings
    /// look up; the default is null until a value is set.
    /// </summary>
    public static readonly BindableProperty IconProperty =
        BindableProperty.Create(nameof(Icon), typeof(string), typeof(VirtualCareCard), default(string), BindingMode.OneWay);

    /// <summary>
    /// Defaults to 0 because default(int) is used, so an unset size stays zero rather than falling
    /// back to a fixed size.
    /// </summary>
    public static readonly BindableProperty IconSizeProperty =
        BindableProperty.Create(nameof(IconSize), typeof(int), typeof(VirtualCareCard), default(int), BindingMode.OneWay);

    public static readonly BindableProperty HeaderTextProperty =
        BindableProperty.Create(nameof(HeaderText), typeof(string), typeof(VirtualCareCard), default(string), BindingMode.OneWay);

    public static readonly BindableProperty DescriptionTextProperty =
        BindableProperty.Create(nameof(DescriptionText), typeof(string), typeof(VirtualCareCard), default(string), BindingMode.OneWay);

    public static readonly BindableProperty ResponseTimeTextProperty =
        BindableProperty.Create(nameof(ResponseTimeText), typeof(string), typeof(VirtualCareCard), default(string), BindingMode.OneWay);

    public static readonly BindableProperty PillTextProperty =
       BindableProperty.Create(nameof(PillText), typeof(string), typeof(VirtualCareCard), default(string), BindingMode.OneWay);

    /// <summary>
    /// Color is a reference type, so default(Color) leaves PillColor null when no colour is bound.
    /// </summary>
    public static readonly BindableProperty PillColorProperty =
       BindableProperty.Create(nameof(PillColor), typeof(Color), typeof(VirtualCareCard), default(Color), BindingMode.OneWay);

    /// <summary>
    /// Unlike IsLoading, which defaults to false, ShowPill defaults to true, so a card shows its
    /// pill unless told otherwise.
    /// </summary>
    public static readonly BindableProperty ShowPillProperty =
       BindableProperty.Create(nameof(ShowPill), typeof(bool), typeof(VirtualCareCard), true, BindingMode.OneWay);

    /// <summary>
    /// Holds an ICommand rather than an event handler; the default is null, so nothing is attached
    /// until a command is bound.
    /// </summary>
    public static readonly BindableProperty CardClickedProperty =
        BindableProperty.Create(nameof(CardClicked), typeof(ICommand), typeof(VirtualCareCard), default, BindingMode.OneWay);

    public static readonly BindableProperty DestinationPageProperty =
        BindableProperty.Create(nameof(DestinationPage), typeof(string), typeof(VirtualCareCard), default, BindingMode.OneWay);

    public static readonly BindableProperty IsLoadingProperty =
        BindableProperty.Create(nameof(IsLoading), typeof(bool), typeof(VirtualCareCard), default(bool), BindingMode.OneWay);

    public static readonly BindableProperty CardDetailsAutomationIdProperty =
        BindableProperty.Create(nameof(CardDetailsAutomationId), typeof(string), typeof(VirtualCareCard), default(string), BindingMode.OneWay);

    /// <summary>
    /// Each wrapper casts the stored object back to its declared type; a value of another type set
    /// through SetValue would make the getter throw InvalidCastException.
    /// </summary>
    public string Icon
    {
        get => (string)GetValue(IconProperty);
        set => SetValue(IconProperty, value);
    }

    public int IconSize
    {
        get => (int)GetValue(IconSizeProperty);
        set => SetValue(IconSizeProperty, value);
    }

    public string HeaderText
    {
        get => (string)GetValue(HeaderTextProperty);
        set => SetValue(HeaderTextProperty, value);
    }

    public string DescriptionText
    {
        get => (string)GetValue(DescriptionTextProperty);
        set => SetValue(DescriptionTextProperty, value);
    }

    public string ResponseTimeText
    {
        get => (string)GetValue(ResponseTimeTextProperty);
        set => SetValue(ResponseTimeTextProperty, value);
    }

    public string PillText
    {
        get => (string)GetValue(PillTextProperty);
        set => SetValue(PillTextProperty, value);
    }

    public Color PillColor
    {
        get => (Color)GetValue(PillColorProperty);
        set => SetValue(PillColorProperty, value);
    }

    public bool ShowPill
    {
        get => (bool)GetValue(ShowPillProperty);
        set => SetValue(ShowPillProperty, value);
    }

    public ICommand CardClicked
    {
        get => (ICommand)GetValue(CardClickedProperty);
        set => SetValue(CardClickedProperty, value);
    }

    public string DestinationPage
    {
        get => (string)GetValue(DestinationPageProperty);
        set => SetValue(DestinationPageProperty, value);
    }

    public bool IsLoading
    {
        get => (bool)GetValue(IsLoadingProperty);
        set => SetValue(IsLoadingProperty, value);
    }

    public string CardDetailsAutomationId
    {
        get => (string)GetValue(CardDetailsAutomationIdProperty);
        set => SetValue(CardDetailsAutomationIdProperty, value);
    }

    public VirtualCareCard()
    {
        // Builds the children declared in the XAML file; referring to any named element before
        // this call returns finds it null.
        InitializeComponent();
    }
}
