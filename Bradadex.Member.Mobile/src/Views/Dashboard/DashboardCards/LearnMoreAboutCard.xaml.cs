/*
 * Declares a dashboard card with two entries, each backed by three bindable properties: a command,
 * a show flag and an automation id. A parent page or view model can supply all of them through
 * data binding. Each CLR property only forwards to GetValue and SetValue on its static
 * BindableProperty, so bindings, styles and direct sets all share one stored value.
 */
using System.Windows.Input;
using Microsoft.Maui.Controls;
using CommunityToolkit.Maui.Behaviors;

namespace Bradadex.Member.Mobile.Views.Dashboard.DashboardCards;

public partial class LearnMoreAboutCard : DashboardCard
{
    /// <summary>
    /// No default value is given, so both command properties stay null until they are bound or set.
    /// </summary>
    public static readonly BindableProperty DeductibleAndLimitsCommandProperty =
        BindableProperty.Create(
            nameof(DeductibleAndLimitsCommand),
            typeof(ICommand),
            typeof(LearnMoreAboutCard));

    public static readonly BindableProperty BenefitsAndCoverageCommandProperty =
        BindableProperty.Create(
            nameof(BenefitsAndCoverageCommand),
            typeof(ICommand),
            typeof(LearnMoreAboutCard));

    /// <summary>
    /// Both show flags start as false until a binding or caller sets them.
    /// </summary>
    public static readonly BindableProperty ShowDeductibleAndLimitsProperty =
        BindableProperty.Create(
            nameof(ShowDeductibleAndLimits),
            typeof(bool),
            typeof(LearnMoreAboutCard),
            false);

    public static readonly BindableProperty ShowBenefitsAndCoverageProperty =
        BindableProperty.Create(
            nameof(ShowBenefitsAndCoverage),
            typeof(bool),
            typeof(LearnMoreAboutCard),
            false);

    /// <summary>
    /// Neither automation id has a default, so each stays null unless it is set.
    /// </summary>
    public static readonly BindableProperty DeductibleAndLimitsAutomationIdProperty =
        BindableProperty.Create(
            nameof(DeductibleAndLimitsAutomationId),
            typeof(string),
            typeof(LearnMoreAboutCard));

    public static readonly BindableProperty BenefitsAndCoverageAutomationIdProperty =
        BindableProperty.Create(
            nameof(BenefitsAndCoverageAutomationId),
            typeof(string),
            typeof(LearnMoreAboutCard));

    public ICommand DeductibleAndLimitsCommand
    {
        // The cast relies on the property being registered as ICommand, so only an ICommand or
        // null can be stored here.
        get => (ICommand)GetValue(DeductibleAndLimitsCommandProperty);
        set => SetValue(DeductibleAndLimitsCommandProperty, value);
    }

    public ICommand BenefitsAndCoverageCommand
    {
        get => (ICommand)GetValue(BenefitsAndCoverageCommandProperty);
        set => SetValue(BenefitsAndCoverageCommandProperty, value);
    }

    public bool ShowDeductibleAndLimits
    {
        // Unboxing to bool works even before any set, because the registered default is false
        // rather than null.
        get => (bool)GetValue(ShowDeductibleAndLimitsProperty);
        set => SetValue(ShowDeductibleAndLimitsProperty, value);
    }

    public bool ShowBenefitsAndCoverage
    {
        get => (bool)GetValue(ShowBenefitsAndCoverageProperty);
        set => SetValue(ShowBenefitsAndCoverageProperty, value);
    }

    public string DeductibleAndLimitsAutomationId
    {
        get => (string)GetValue(DeductibleAndLimitsAutomationIdProperty);
        set => SetValue(DeductibleAndLimitsAutomationIdProperty, value);
    }

    public string BenefitsAndCoverageAutomationId
    {
        get => (string)GetValue(BenefitsAndCoverageAutomationIdProperty);
        set => SetValue(BenefitsAndCoverageAutomationIdProperty, value);
    }

    public LearnMoreAboutCard()
    {
        // Builds the elements declared in the card's markup; it must run before any of those
        // elements are accessed.
        InitializeComponent();
    }
}
