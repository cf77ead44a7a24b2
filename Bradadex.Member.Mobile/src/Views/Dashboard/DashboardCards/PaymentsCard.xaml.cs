/*
 * Code-behind for a dashboard card that loads its XAML layout and exposes four string properties
 * holding automation identifiers. Each property is backed by a static BindableProperty and read or
 * written through GetValue and SetValue, so the values can be set from the card's XAML, from an
 * enclosing page or through data bindings.
 */
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.ViewModels.Dashboard.DashboardCardViewModels;

namespace Bradadex.Member.Mobile.Views.Dashboard.DashboardCards;

public partial class PaymentsCard : DashboardCard
{
    public PaymentsCard()
    {
        // InitializeComponent builds the controls declared in the paired XAML file, so the card's
        // visual children exist only after it has run.
        InitializeComponent();
    }

    /// <summary>
    /// No default value is passed, so the identifier reads as null until a page or binding sets it.
    /// </summary>
    public static readonly BindableProperty MakePaymentAutomationIdProperty =
      BindableProperty.Create(nameof(MakePaymentAutomationId), typeof(string), typeof(PaymentsCard));
    public string MakePaymentAutomationId
    {
        // The cast holds because the property is declared as a string, and a null stored value
        // casts to null.
        get => (string)GetValue(MakePaymentAutomationIdProperty);
        set => SetValue(MakePaymentAutomationIdProperty, value);
    }

    public static readonly BindableProperty PaymentTypeTooltipAutomationIdProperty =
    BindableProperty.Create(
        nameof(PaymentTypeTooltipAutomationId), typeof(string), typeof(Controls.PaymentsView));
    public string PaymentTypeTooltipAutomationId
    {
        get => (string)GetValue(PaymentTypeTooltipAutomationIdProperty);
        set => SetValue(PaymentTypeTooltipAutomationIdProperty, value);
    }

    public static readonly BindableProperty PaymentWithholdTypeTooltipAutomationIdProperty =
    BindableProperty.Create(
        nameof(PaymentWithholdTypeTooltipAutomationId), typeof(string), typeof(Controls.PaymentsView));
    public string PaymentWithholdTypeTooltipAutomationId
    {
        get => (string)GetValue(PaymentWithholdTypeTooltipAutomationIdProperty);
        set => SetValue(PaymentWithholdTypeTooltipAutomationIdProperty, value);
    }

    public static readonly BindableProperty PaymentWithholdTypeTooltipContactUsAutomationIdProperty =
    BindableProperty.Create(
        nameof(PaymentWithholdTypeTooltipContactUsAutomationId), typeof(string), typeof(Controls.PaymentsView));
    public string PaymentWithholdTypeTooltipContactUsAutomationId
    {
        get => (string)GetValue(PaymentWithholdTypeTooltipContactUsAutomationIdProperty);
        set => SetValue(PaymentWithholdTypeTooltipContactUsAutomationIdProperty, value);
    }
}
