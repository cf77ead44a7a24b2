/*
 * A card class that pairs its XAML with six string properties, each holding an automation id that
 * the hosting page can set or bind per card instance. Each id is registered as its own bindable
 * property with no default value and no change callback, so it stays null until a caller sets it.
 * Nothing in this class reads the ids; whatever uses them does so through bindings.
 */
namespace Bradadex.Member.Mobile.Views.Dashboard.DashboardCards;

/// <summary>
/// The Well-Being tab's reimbursement balance of the selected plan year; bound to a ReimbursementCardViewModel.
/// </summary>
public partial class ReimbursementCard : DashboardCard
{
    /// <summary>
    /// The static property fields below are initialized before any instance is built, so they are
    /// registered by the time InitializeComponent runs.
    /// </summary>
    public ReimbursementCard()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Without a defaultValue argument the property starts as null and uses the default one-way
    /// binding mode, so a page that never sets the id leaves the element's automation id unset.
    /// </summary>
    public static readonly BindableProperty ReimbursementCreditTooltipAutomationIdProperty =
        BindableProperty.Create(nameof(ReimbursementCreditTooltipAutomationId), typeof(string), typeof(ReimbursementCard));

    /// <summary>
    /// The cast in the getter cannot fail on a stored value, because BindableProperty checks
    /// assigned values against the registered string type.
    /// </summary>
    public string ReimbursementCreditTooltipAutomationId { get => (string)GetValue(ReimbursementCreditTooltipAutomationIdProperty); set => SetValue(ReimbursementCreditTooltipAutomationIdProperty, value); }

    public static readonly BindableProperty ReimbursementErrorActionButtonAutomationIdProperty =
        BindableProperty.Create(nameof(ReimbursementErrorActionButtonAutomationId), typeof(string), typeof(ReimbursementCard));

    public string ReimbursementErrorActionButtonAutomationId { get => (string)GetValue(ReimbursementErrorActionButtonAutomationIdProperty); set => SetValue(ReimbursementErrorActionButtonAutomationIdProperty, value); }

    public static readonly BindableProperty ReimbursementErrorContactButtonAutomationIdProperty =
        BindableProperty.Create(nameof(ReimbursementErrorContactButtonAutomationId), typeof(string), typeof(ReimbursementCard));

    public string ReimbursementErrorContactButtonAutomationId { get => (string)GetValue(ReimbursementErrorContactButtonAutomationIdProperty); set => SetValue(ReimbursementErrorContactButtonAutomationIdProperty, value); }

    public static readonly BindableProperty ReimbursementLearnMoreAutomationIdProperty =
        BindableProperty.Create(nameof(ReimbursementLearnMoreAutomationId), typeof(string), typeof(ReimbursementCard));

    public string ReimbursementLearnMoreAutomationId { get => (string)GetValue(ReimbursementLearnMoreAutomationIdProperty); set => SetValue(ReimbursementLearnMoreAutomationIdProperty, value); }

    public static readonly BindableProperty ReimbursementSegmentedAutomationIdProperty =
        BindableProperty.Create(nameof(ReimbursementSegmentedAutomationId), typeof(string), typeof(ReimbursementCard));

    public string ReimbursementSegmentedAutomationId { get => (string)GetValue(ReimbursementSegmentedAutomationIdProperty); set => SetValue(ReimbursementSegmentedAutomationIdProperty, value); }

    public static readonly BindableProperty RequestReimbursementAutomationIdProperty =
        BindableProperty.Create(nameof(RequestReimbursementAutomationId), typeof(string), typeof(ReimbursementCard));

    public string RequestReimbursementAutomationId { get => (string)GetValue(RequestReimbursementAutomationIdProperty); set => SetValue(RequestReimbursementAutomationIdProperty, value); }
}
