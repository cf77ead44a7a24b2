/*
 * Adds two bindable automation-id strings to DashboardCard and loads its own content from XAML.
 */
namespace Bradadex.Member.Mobile.Views.Dashboard.DashboardCards;

/// <summary>
/// The Home tab's deductibles and limits of the current plan year; bound to a DeductiblesAndLimitCardViewModel.
/// </summary>
public partial class DeductiblesAndLimitsCard : DashboardCard
{
    public DeductiblesAndLimitsCard()
    {
        // The XAML-built content becomes the card's content, which the inherited template places
        // in its ContentPresenter.
        InitializeComponent();
    }

    /// <summary>
    /// Both added properties default to null.
    /// </summary>
    public static readonly BindableProperty DeductibleTooltipAutomationIdProperty =
        BindableProperty.Create(nameof(DeductibleTooltipAutomationId), typeof(string), typeof(DeductiblesAndLimitsCard));

    public string DeductibleTooltipAutomationId { get => (string)GetValue(DeductibleTooltipAutomationIdProperty); set => SetValue(DeductibleTooltipAutomationIdProperty, value); }

    public static readonly BindableProperty ViewAllAutomationIdProperty =
        BindableProperty.Create(nameof(ViewAllAutomationId), typeof(string), typeof(DeductiblesAndLimitsCard));

    public string ViewAllAutomationId { get => (string)GetValue(ViewAllAutomationIdProperty); set => SetValue(ViewAllAutomationIdProperty, value); }
}
