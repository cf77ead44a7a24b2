/*
 * Shows a list of statement summaries received through navigation and passes the chosen one on to
 * the payment center page. ApplyQueryAttributes stores the list. The tooltip commands log the open
 * or close analytics pair carried by each summary. PaymentsAction logs a selection event and then
 * navigates with the chosen summary as the query parameter.
 */
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Microsoft.Maui.Controls;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace Bradadex.Member.Mobile.ViewModels;

public partial class MultiPaymentCenterViewModel : ViewModelBase
{
    ///////////////////////////////////////////////////////////////////////
    //  PROPERTIES
    ///////////////////////////////////////////////////////////////////////
    #region PROPERTIES
    [ObservableProperty]
    private List<StatementSummary> _statementSummaries;
    #endregion PROPERTIES

    ///////////////////////////////////////////////////////////////////////
    //  CONSTRUCTOR
    ///////////////////////////////////////////////////////////////////////
    #region CONSTRUCTOR
    public MultiPaymentCenterViewModel(ICommunicationService communicationService,
        IFamilyService familyService,
        INavigationService navigationService,
        ITestableLogger<MultiPaymentCenterViewModel> logger,
        IAnalyticsService analyticsService
        ) : base(communicationService, logger, navigationService, familyService, analyticsService)
    {
    }
    #endregion


    ///////////////////////////////////////////////////////////////////////
    //  OVERRIDEN METHODS
    ///////////////////////////////////////////////////////////////////////
    #region OVERRIDEN METHODS
    protected override void LogPageViewAnalyticsEvent()
    {
        // Fixed page-view event name and id for this page, unlike the tooltip events, which come
        // from each summary.
        LogAnalyticsEvent(
            "Payments (Mobile) - View - Multi-Plan Page",
            "core_payments_multi-plan-page");
    }

    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        // Only a non-empty list replaces the current value. A missing, wrongly typed or empty
        // entry leaves StatementSummaries as it was, which may be null.
        if (query.TryGetValue("StatementSummaries", out var value) && value is List<StatementSummary> statementSummaries && statementSummaries.Count > 0)
        {
            this.StatementSummaries = statementSummaries;
        }
    }

    #endregion Overiden Methods

    ///////////////////////////////////////////////////////////////////////
    //  COMMANDS
    ///////////////////////////////////////////////////////////////////////
    #region COMMANDS
    [RelayCommand]
    private void OnToolTipExpanded(StatementSummary statementSummary)
    {
        // TooltipOpen is deconstructed into an event name and an id, so each summary supplies its
        // own analytics pair.
        var (eventName, eventId) = statementSummary.TooltipOpen;
        LogAnalyticsEvent(eventName, eventId);
    }
    
    [RelayCommand]
    private void OnToolTipCollapsed(StatementSummary statementSummary)
    {
        // Mirrors the open handler, but uses the summary's TooltipClose pair.
        var (eventName, eventId) = statementSummary.TooltipClose;
        LogAnalyticsEvent(eventName, eventId);
    }

    [RelayCommand]
    private Task PaymentsAction(StatementSummary statementSummary)
    {
        // Logged before navigation starts, so the click is recorded whatever the navigation's
        // outcome.
        LogAnalyticsEvent(
            "Payments (Mobile) - Click - Plan Item Selected",
            "core_payments_multi-plan-item-selected");
        
        // The target page gets the chosen summary under the StatementSummary key, and the
        // command's task is the one GoToAsync returns.
        return GoToAsync(
                "PaymentCenterPage",
                new ShellNavigationQueryParameters
                {
                    { "StatementSummary", statementSummary }
                }
        );
    }
    #endregion
}
