/*
 * Declares the bindable properties a page uses to configure PaymentsView: automation ids for its
 * tooltips, flags for the arrow, collapsed, loading and withhold states, the statement summary to
 * show, and commands for tooltip and contact actions. Values live in the BindableObject property
 * store, so they are set through XAML bindings or SetValue rather than backing fields. Two event
 * handlers turn a change of a property named "Y" on a sender into a HeaderHeight change
 * notification on this control, so bindings to HeaderHeight read it again.
 */
using Bradadex.Member.Mobile.Models;
using System.ComponentModel;
using System.Windows.Input;

namespace Bradadex.Member.Mobile.Controls;

public partial class PaymentsView : Border
{
    public static readonly BindableProperty PaymentTypeTooltipAutomationIdProperty = BindableProperty.Create("PaymentTypeTooltipAutomationId", typeof(string), typeof(PaymentsView));

    public static readonly BindableProperty PaymentWithholdTypeTooltipAutomationIdProperty = BindableProperty.Create("PaymentWithholdTypeTooltipAutomationId", typeof(string), typeof(PaymentsView));

    public static readonly BindableProperty PaymentWithholdTypeTooltipContactUsAutomationIdProperty = BindableProperty.Create("PaymentWithholdTypeTooltipContactUsAutomationId", typeof(string), typeof(PaymentsView));

    /// <summary>
    /// These bool flags default to false, so the arrow, collapsed and loading states stay off until
    /// a binding sets them.
    /// </summary>
    public static readonly BindableProperty IsArrowVisibleProperty = BindableProperty.Create("IsArrowVisible", typeof(bool), typeof(PaymentsView), false);

    public static readonly BindableProperty IsCollapsedProperty = BindableProperty.Create("IsCollapsed", typeof(bool), typeof(PaymentsView), false);

    public static readonly BindableProperty IsLoadingProperty = BindableProperty.Create("IsLoading", typeof(bool), typeof(PaymentsView), false);

    /// <summary>
    /// This is the only property here that registers a change callback, so assigning a new summary
    /// runs OnStatementSummaryChanged.
    /// </summary>
    public static readonly BindableProperty StatementSummaryProperty = 
        BindableProperty.Create(
            "StatementSummary", 
            typeof(StatementSummary), 
            typeof(PaymentsView), 
            propertyChanged: OnStatementSummaryChanged);

    /// <summary>
    /// The command properties pass no default value, so each is null until bound.
    /// </summary>
    public static readonly BindableProperty ToolTipExpandedCommandProperty = BindableProperty.Create("ToolTipExpandedCommand", typeof(ICommand), typeof(PaymentsView));

    public static readonly BindableProperty ToolTipCollapsedCommandProperty = BindableProperty.Create("ToolTipCollapsedCommand", typeof(ICommand), typeof(PaymentsView));

    public static readonly BindableProperty WithholdToolTipExpandedCommandProperty = BindableProperty.Create("WithholdToolTipExpandedCommand", typeof(ICommand), typeof(PaymentsView));

    public static readonly BindableProperty WithholdToolTipCollapsedCommandProperty = BindableProperty.Create("WithholdToolTipCollapsedCommand", typeof(ICommand), typeof(PaymentsView));

    public static readonly BindableProperty ContactUsCommandProperty = BindableProperty.Create("ContactUsCommand", typeof(ICommand), typeof(PaymentsView));

    public static readonly BindableProperty WithholdContactCustomerCareCommandProperty = BindableProperty.Create("WithholdContactCustomerCareCommand", typeof(ICommand), typeof(PaymentsView));

    /// <summary>
    /// Defaults to false, so the withhold state is hidden unless bound to true.
    /// </summary>
    public static readonly BindableProperty IsWithholdVisibleProperty = BindableProperty.Create("IsWithholdVisible", typeof(bool), typeof(PaymentsView), false);

    /// <summary>
    /// The ordinal comparison means only an exact, case-sensitive "Y" raises the notification; any
    /// other or null property name is ignored.
    /// </summary>
    private void tfu(object sender, PropertyChangedEventArgs e)
    {
        if (string.Equals("Y", e.PropertyName, StringComparison.Ordinal))
        {
            OnPropertyChanged("HeaderHeight");
        }
    }

    /// <summary>
    /// Same check as tfu, so a "Y" change on either sender gives the same HeaderHeight
    /// notification.
    /// </summary>
    private void tfv(object sender, PropertyChangedEventArgs e)
    {
        if (string.Equals("Y", e.PropertyName, StringComparison.Ordinal))
        {
            OnPropertyChanged("HeaderHeight");
        }
    }
}
