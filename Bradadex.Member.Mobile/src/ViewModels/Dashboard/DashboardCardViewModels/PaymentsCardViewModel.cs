/*
 * Backs the dashboard's payments card by loading the member's statement balances from the payment
 * service and exposing them for binding, both as a list and as its first entry. InitializeAsync
 * runs the base initialization, the family fetch and the balance fetch concurrently, and turns any
 * failure into ShowApiError. A PaymentBalanceUpdatedMessage received through the messenger
 * triggers a fresh balance fetch. The remaining commands only log analytics events, and one of
 * them also navigates to the contact page.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Bradadex.Member.Mobile.Messages;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data.Abstractions;

namespace Bradadex.Member.Mobile.ViewModels.Dashboard.DashboardCardViewModels;

public partial class PaymentsCardViewModel : ViewModelBase, IDashboardCardViewModel, IRecipient<PaymentBalanceUpdatedMessage>
{
    private readonly IMessengerWrapper _messenger;
    private readonly IPaymentService _paymentService;
    private readonly ITestableLogger<PaymentsCardViewModel> _logger;

    [ObservableProperty]
    private StatementSummary _statementSummary;

    [ObservableProperty]
    [NotNull]
    private List<StatementSummary> _statementSummaries = [];

    public PaymentsCardViewModel(
        IMessengerWrapper messenger,
        ICommunicationService communicationService,
        INavigationService navigationService,
        IFamilyService familyService,
        IPaymentService paymentService,
        ITestableLogger<PaymentsCardViewModel> logger,
        IAnalyticsService analyticsService)
        : base(communicationService, logger, navigationService, familyService, analyticsService)
    {
        _messenger = messenger;
        _paymentService = paymentService;
        _logger = logger;
        // Checking first avoids registering the same instance twice for this message type.
        if (!_messenger.IsRegistered<PaymentBalanceUpdatedMessage>(this))
            _messenger.Register<PaymentBalanceUpdatedMessage>(this);
    }

    public override async Task<bool> InitializeAsync()
    {
        IsLoading = true;
        try
        {
            ShowApiError = false;
            // If any of the three tasks throws, awaiting WhenAll rethrows the first exception, so
            // an empty statement list also ends in the catch block and shows the API error.
            await Task.WhenAll(base.InitializeAsync(), FetchFamilyAsync(), FetchStatementBalance());
            IsLoading = false;
            return true;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, ex.Message);
            IsLoading = false;
            ShowApiError = true;
            return false;
        }
    }

    /// <summary>
    /// The tooltip and withhold commands change no state; each passes a display name and an event
    /// key to analytics.
    /// </summary>
    [RelayCommand]
    private void OnToolTipExpanded() => LogAnalyticsEvent("Payments (Mobile) - Click - Monthly Premium Payments Tooltip", "core_payments_monthly-premium-payment-tooltip");

    [RelayCommand]
    private void OnToolTipCollapsed() => LogAnalyticsEvent("Payments (Mobile) - Click - Monthly Premium Payments Tooltip Close", "core_payments_monthly-premium-payment-tooltip-close");

    [RelayCommand]
    private async Task OnWithholdContactCustomerCare()
    {
        LogAnalyticsEvent("Payments (Mobile) - Click - Active Medicare Withhold Informational Contact Us Link", "core_payments_active-medicare-withhold-informational-contact-us-link");
        await GoToAsync("ContactUsPage");
    }

    [RelayCommand]
    private void OnWithholdToolTipCollapsed() => LogAnalyticsEvent("Payments (Mobile) - Click - Active Medicare Withhold Informational Collapse", "core_payments_active-medicare-withhold-informational-collapse");

    [RelayCommand]
    private void OnWithholdToolTipExpanded() => LogAnalyticsEvent("Payments (Mobile) - Click - Active Medicare Withhold Informational Expand", "core_payments_active-medicare-withhold-informational-expand");

    /// <summary>
    /// Receive must return void to satisfy IRecipient, so the method is async void and catches its
    /// own exceptions.
    /// </summary>
    public async void Receive(PaymentBalanceUpdatedMessage message)
    {
        try
        {
            await FetchStatementBalance();
        }
        catch (Exception e)
        {
            // A failed refresh is only logged; ShowApiError and IsLoading keep their current
            // values.
            Logger.LogError(e, "Could not fetch statement balance.");
        }
    }

    private async Task FetchStatementBalance()
    {
        var statements = await _paymentService.GetStatementBalances();
        // A null result from the service becomes an empty list, so StatementSummaries is never
        // null.
        StatementSummaries = statements?.ToList() ?? [];
        // Only the first summary feeds StatementSummary; with two statements, both stay in
        // StatementSummaries but only the first is shown singly.
        StatementSummary = StatementSummaries.FirstOrDefault();
        // Both properties are already updated when this throws, so an empty result leaves an empty
        // list and a null summary in place.
        if (StatementSummary is null)
            throw new ArgumentNullException(nameof(StatementSummary), "No Payment Statement Balance found for member");
    }
}
