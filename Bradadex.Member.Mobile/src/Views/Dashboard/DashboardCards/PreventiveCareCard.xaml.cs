/*
 * Code-behind for the preventive care card: builds its markup layout and adds one bindable string
 * property, ViewDependentAutomationId.
 */
namespace Bradadex.Member.Mobile.Views.Dashboard.DashboardCards;

/// <summary>
/// The Medical tab's preventive care reminders; bound to a PreventiveCareCardViewModel.
/// </summary>
public partial class PreventiveCareCard : DashboardCard
{
    public PreventiveCareCard()
    {
        InitializeComponent();
    }

    /// <summary>
    /// No default value is given, so ViewDependentAutomationId reads null until it is set or bound.
    /// </summary>
    public static readonly BindableProperty ViewDependentAutomationIdProperty =
        BindableProperty.Create(nameof(ViewDependentAutomationId), typeof(string), typeof(PreventiveCareCard));

    public string ViewDependentAutomationId { get => (string)GetValue(ViewDependentAutomationIdProperty); set => SetValue(ViewDependentAutomationIdProperty, value); }
}
