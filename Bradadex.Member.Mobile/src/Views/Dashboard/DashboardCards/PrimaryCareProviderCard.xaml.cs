/*
 * Defines a dashboard card for a primary care provider. Its code-behind only builds the card from
 * its XAML and exposes five string bindable properties named for automation ids. Each property
 * wraps GetValue and SetValue on a static BindableProperty, so markup or a parent page can set or
 * bind these values on the card.
 */
namespace Bradadex.Member.Mobile.Views.Dashboard.DashboardCards;

public partial class PrimaryCareProviderCard : DashboardCard
{
	public PrimaryCareProviderCard()
	{
		// Builds the XAML-defined element tree, so it must run before any named child element is
		// used.
		InitializeComponent();
	}

	/// <summary>
	/// A null default means no value until one is set. OneWay means a bound source updates the
	/// card, but the card never writes back to that source.
	/// </summary>
	public static readonly BindableProperty PhoneDialerAutomationIdProperty = BindableProperty.Create("PhoneDialerAutomationId", typeof(string), typeof(PrimaryCareProviderCard), null, BindingMode.OneWay);
	public string PhoneDialerAutomationId
	{
		// The property was registered with type string, so the stored value is a string or null
		// and the cast holds.
		get => (string)GetValue(PhoneDialerAutomationIdProperty);
		set => SetValue(PhoneDialerAutomationIdProperty, value);
	}

	public static readonly BindableProperty DirectionsAutomationIdProperty = BindableProperty.Create("DirectionsAutomationId", typeof(string), typeof(PrimaryCareProviderCard), null, BindingMode.OneWay);
	public string DirectionsAutomationId
	{
		get => (string)GetValue(DirectionsAutomationIdProperty);
		set => SetValue(DirectionsAutomationIdProperty, value);
	}

	public static readonly BindableProperty DetailsAutomationIdProperty = BindableProperty.Create("DetailsAutomationId", typeof(string), typeof(PrimaryCareProviderCard), null, BindingMode.OneWay);
	public string DetailsAutomationId
	{
		get => (string)GetValue(DetailsAutomationIdProperty);
		set => SetValue(DetailsAutomationIdProperty, value);
	}

	/// <summary>
	/// Follows the same null-default, one-way pattern as the properties above.
	/// </summary>
	public static readonly BindableProperty SelectPCPAutomationIdProperty = BindableProperty.Create("SelectPCPAutomationId", typeof(string), typeof(PrimaryCareProviderCard), null, BindingMode.OneWay);
	public string SelectPCPAutomationId
	{
		get => (string)GetValue(SelectPCPAutomationIdProperty);
		set => SetValue(SelectPCPAutomationIdProperty, value);
	}

	public static readonly BindableProperty ViewDependentPCPAutomationIdProperty = BindableProperty.Create("ViewDependentPCPAutomationId", typeof(string), typeof(PrimaryCareProviderCard), null, BindingMode.OneWay);
	public string ViewDependentPCPAutomationId
	{
		get => (string)GetValue(ViewDependentPCPAutomationIdProperty);
		set => SetValue(ViewDependentPCPAutomationIdProperty, value);
	}
}
