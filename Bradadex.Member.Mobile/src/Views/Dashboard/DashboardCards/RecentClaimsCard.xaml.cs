using Bradadex.Member.Mobile.ViewModels.Dashboard.DashboardCardViewModels;

namespace Bradadex.Member.Mobile.Views.Dashboard.DashboardCards;

public partial class RecentClaimsCard : DashboardCard
{
    /// <summary>
    /// Identifies the <see cref="ClaimDetailsAutomationId" /> bindable property.
    /// </summary>
    public static readonly BindableProperty ClaimDetailsAutomationIdProperty =
        BindableProperty.Create(nameof(ClaimDetailsAutomationId), typeof(string), typeof(RecentClaimsCard));

    /// <summary>
    /// Initializes a new instance of the <see cref="RecentClaimsCard" /> class.
    /// </summary>
    public RecentClaimsCard()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Gets or sets a value identifying the claim details Automation ID.
    /// </summary>
    /// <value>A string value identifying the claim details element's Automation ID.</value>
    public string ClaimDetailsAutomationId
    {
        // The tappable claim stack binds its AutomationId to this property through x:Reference, so
        // the value lands on that stack, not on the card; unset, it is null.
        get => (string) GetValue(ClaimDetailsAutomationIdProperty);
        // SetValue raises change notification, so a value set after load still updates the stack.
        set => SetValue(ClaimDetailsAutomationIdProperty, value);
    }
}
