/*
 * A reusable .NET MAUI card view for a primary care provider, whose data, actions and UI-test
 * identifiers all come from the hosting page through bindable properties. The host supplies a
 * PrimaryCareProviderModel as Model, three ICommand values for details, directions and phone
 * dialing, and three automation id strings. The code-behind keeps no state beyond these property
 * values; its constructor builds the XAML-defined content.
 */
using System.Windows.Input;
using Bradadex.Member.Mobile.Models;

namespace Bradadex.Member.Mobile.Views.PrimaryCareProvider.Subviews;

public partial class MemberPCPCard : ContentView
{
    #region Dependency Properties
    /// <summary>
    /// Create is called with no default value, so each property starts as null and binds one way
    /// unless the binding says otherwise; a host that omits a command leaves it null.
    /// </summary>
    public static readonly BindableProperty DetailsCommandProperty =
        BindableProperty.Create(
            nameof(DetailsCommand),
            typeof(ICommand),
            typeof(MemberPCPCard));

    public static readonly BindableProperty DirectionsCommandProperty =
        BindableProperty.Create(
            nameof(DirectionsCommand),
            typeof(ICommand),
            typeof(MemberPCPCard));
    
    public static readonly BindableProperty PhoneDialerCommandProperty =
        BindableProperty.Create(
            nameof(PhoneDialerCommand),
            typeof(ICommand),
            typeof(MemberPCPCard));

    public static readonly BindableProperty ModelProperty =
        BindableProperty.Create(
            nameof(Model),
            typeof(PrimaryCareProviderModel),
            typeof(MemberPCPCard));

    /// <summary>
    /// Each automation id is set by the host, so two cards on one page can carry distinct ids for
    /// UI tests.
    /// </summary>
    public static readonly BindableProperty PhoneDialerAutomationIdProperty =
        BindableProperty.Create(
            nameof(PhoneDialerAutomationId),
            typeof(string),
            typeof(MemberPCPCard));

    public static readonly BindableProperty DirectionsAutomationIdProperty =
        BindableProperty.Create(
            nameof(DirectionsAutomationId),
            typeof(string),
            typeof(MemberPCPCard));

    public static readonly BindableProperty DetailsAutomationIdProperty =
        BindableProperty.Create(
            nameof(DetailsAutomationId),
            typeof(string),
            typeof(MemberPCPCard));
    #endregion

    /// <summary>
    /// The wrappers only forward to GetValue and SetValue; bindings set the BindableProperty
    /// directly, so logic added to a setter would be skipped.
    /// </summary>
    public ICommand DetailsCommand
    {
        get => (ICommand)GetValue(DetailsCommandProperty);
        set => SetValue(DetailsCommandProperty, value);
    }
    
    public ICommand DirectionsCommand
    {
        get => (ICommand)GetValue(DirectionsCommandProperty);
        set => SetValue(DirectionsCommandProperty, value);
    }
    
    public ICommand PhoneDialerCommand
    {
        get => (ICommand)GetValue(PhoneDialerCommandProperty);
        set => SetValue(PhoneDialerCommandProperty, value);
    }

    public PrimaryCareProviderModel Model
    {
        get => (PrimaryCareProviderModel)GetValue(ModelProperty);
        set => SetValue(ModelProperty, value);
    }
    
    public string PhoneDialerAutomationId
    {
        get => (string)GetValue(PhoneDialerAutomationIdProperty);
        set => SetValue(PhoneDialerAutomationIdProperty, value);
    }
    
    public string DirectionsAutomationId
    {
        get => (string)GetValue(DirectionsAutomationIdProperty);
        set => SetValue(DirectionsAutomationIdProperty, value);
    }
    public string DetailsAutomationId
    {
        get => (string)GetValue(DetailsAutomationIdProperty);
        set => SetValue(DetailsAutomationIdProperty, value);
    }
    
    public MemberPCPCard()
	{
		// Must run first so the XAML-declared elements exist before anything touches them.
		InitializeComponent();
	}
}
