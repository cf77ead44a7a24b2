/*
 * Drives a payment screen that loads statement balances, billing history and single-sign-on links,
 * then sends the member to an InstaMed web view to pay, set up auto pay or manage a wallet.
 * Navigation parameters arrive first through ApplyQueryAttributes and are stored in private
 * fields. InitializeAsync reads those fields to decide whether to reload data, show a result
 * snackbar and notify other screens. The order of loading matters: family data must exist before
 * the outlet type is resolved, and the outlet type and statement summary must exist before URLs
 * and history are requested. Generated observable properties notify derived flags and command
 * availability so the view can re-render without manual calls.
 */
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bradadex.Common.Exceptions;
using Bradadex.Member.Mobile.Extensions;
using Bradadex.Member.Mobile.Helpers;
using Bradadex.Member.Mobile.Messages;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Dialogs;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Member.Mobile.Services.Files;
using FileResult = Bradadex.Member.Mobile.Services.Files.FileResult;

namespace Bradadex.Member.Mobile.ViewModels;

public partial class PaymentCenterViewModel(INavigationService navigationService, ICommunicationService communicationService, IFamilyService familyService, IAnalyticsService analyticsService, 
    IMessengerWrapper messenger, IAppWindowService appWindowService, IDialogService dialogService, IFileDirectoryService fileDirectoryService, IPaymentService paymentService,
    ITestableLogger<PaymentCenterViewModel> viewLogger, IDateTimeWrapper dateTimeWrapper, ILocalizationManager localizationManager, IMainThreadService mainThreadService)
    : ViewModelBase(communicationService, viewLogger, navigationService, familyService, analyticsService)
{
    /// <summary>
    /// Also gates ManageWalletCommand; set in InitializeAsync only when a statement exists and
    /// there is payment information to show.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ManageWalletCommand))]
    private bool _arePaymentButtonsEnabled;
    [ObservableProperty]
    private string? _autoPaySSOUrl;
    [ObservableProperty]
    private string? _errorMessage;

    /// <summary>
    /// The three payment-choice flags feed IsSelectionMade, so each change re-raises that property
    /// for the Continue validation and error banner.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsSelectionMade))]
    private bool _isOutStandingBalancePayment;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsSelectionMade))]
    private bool _isMonthlyStatementPayment;

    /// <summary>
    /// Raised around each InstaMed navigation; the attribute re-queries ManageWalletCommand
    /// availability whenever it flips.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ManageWalletCommand))]
    private bool _isNavigating;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsSelectionMade))]
    private bool _isOtherAmountPayment;

    /// <summary>
    /// True unless the other-amount option is chosen with a non-positive amount; recomputed in
    /// Continue and set back to true by OnOtherAmountChanged.
    /// </summary>
    [ObservableProperty]
    private bool _isOtherAmountPaymentValid;
    /// <summary>
    /// Both fields are filled only from navigation parameters and are consumed by the next
    /// InitializeAsync call.
    /// </summary>
    private PaymentResponse? _paymentResponse;
    private bool _isNavFromInstamed;

    [ObservableProperty]
    private string? _makePaymentSSOUrl;

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ManageWalletCommand))]
    private string? _manageWalletSSOUrl;

    [ObservableProperty]
    private bool _monthlyStatementOptionEnabled;

    /// <summary>
    /// Parsed numeric form of StringPaymentAmount, written by OnOtherAmountChanged and reset to 0
    /// by ResetPaymentOptions.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsPaymentAmountLessThanBalance))]
    private double _otherPaymentAmount;

    [ObservableProperty]
    private bool _outstandingOptionEnabled;
    /// <summary>
    /// Passed to the SSO and payment-token requests; GetPaymentOutletType sets it, or throws for
    /// non-subscribers.
    /// </summary>
    [ObservableProperty]
    private string? _paymentOutletType;

    /// <summary>
    /// Replacing the list re-raises both history visibility flags, so the empty-state and list
    /// views switch together.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsNoBillingHistoryVisible))]
    [NotifyPropertyChangedFor(nameof(IsBillingHistoryVisible))]
    private List<PaymentMonth> _payments = [];

    [ObservableProperty]
    private bool _showErrorMessage;

    [ObservableProperty]
    private bool _showNoPaymentText;

    [ObservableProperty]
    private bool _showPaymentOptions;

    /// <summary>
    /// Changing the selected statement re-raises auto-pay eligibility and the amount comparison,
    /// both of which read it.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CanSetupAutoPay))]
    [NotifyPropertyChangedFor(nameof(IsPaymentAmountLessThanBalance))]
    private StatementSummary? _statementSummary;

    [ObservableProperty]
    private string _stringPaymentAmount = string.Empty;

    [ObservableProperty]
    private DateTimeOffset _today;

    /// <summary>
    /// Loading hides both history views; IsNoBillingHistoryVisible only becomes true once loading
    /// ends with an empty list.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(IsNoBillingHistoryVisible))]
    [NotifyPropertyChangedFor(nameof(IsBillingHistoryVisible))]
    private bool _isLoading;

    [ObservableProperty]
    private bool _isOverduePaymentExpanded;

    [ObservableProperty]
    private string _withholdDate = string.Empty;

    [ObservableProperty]
    private bool _showUpcomingWithholdBanner;

    /// <summary>
    /// Full set of statements from the service; returned to the previous page on Back so it can
    /// keep the refreshed balances.
    /// </summary>
    [ObservableProperty]
    private List<StatementSummary> _statementSummaries = [];
    /// <summary>
    /// Example: IsLoading false with zero months shows the empty state; with three months
    /// IsBillingHistoryVisible is true instead.
    /// </summary>
    public bool IsNoBillingHistoryVisible => !IsLoading && Payments.Count == 0;

    public bool IsBillingHistoryVisible => !IsLoading && !IsNoBillingHistoryVisible;

    /// <summary>
    /// Auto pay is allowed when it is already on, or when the DaysLeftInMonth extension reports
    /// more than 2 for the current time; otherwise OnSetupAutoPay shows an info popup.
    /// </summary>
    public bool CanSetupAutoPay => (StatementSummary?.IsAutoPayEnabled ?? false) || dateTimeWrapper.Now.DaysLeftInMonth() > 2;

    public bool IsSelectionMade => IsOtherAmountPayment || IsMonthlyStatementPayment || IsOutStandingBalancePayment;

    /// <summary>
    /// A missing statement or balance counts as 0, so no amount of 0 or more is less than it; a 40
    /// entry against a 100 balance gives true.
    /// </summary>
    public bool IsPaymentAmountLessThanBalance => OtherPaymentAmount < (StatementSummary?.CurrentBalanceDue ?? 0);

    protected override void LogPageViewAnalyticsEvent() => LogAnalyticsEvent("Payments (Mobile) - View - Make a Payment Page", "core_payments_payment-page");

    /// <summary>
    /// Reads navigation parameters into state used by InitializeAsync; the two private fields are
    /// reset first so values from an earlier visit never carry over.
    /// </summary>
    public override void ApplyQueryAttributes(IDictionary<string, object>? query)
    {
        _isNavFromInstamed = false;
        _paymentResponse = null;
        if (query.TryGetValue("IsNavFromInstamed", out bool isNavFromInstamed))
        {
            _isNavFromInstamed = isNavFromInstamed;
        }
            
        // A null response or summary is ignored, leaving any earlier StatementSummary in place.
        if (query.TryGetValue("PaymentResponse", out PaymentResponse? paymentResponse) && paymentResponse != null)
        {
            _paymentResponse = paymentResponse;
        }
        
        if (query.TryGetValue("StatementSummary", out StatementSummary? statementSummary) && statementSummary != null)
        {
            StatementSummary = statementSummary;
        }

        if (query.TryGetValue("ShowMakePaymentView", out bool? showMakePaymentView) && showMakePaymentView != null)
        {
            ShowPaymentOptions = (bool)showMakePaymentView;
        }
            
        // The dictionary is cleared so the same parameters are not applied again on a later pass.
        query.Clear();
    }

    /// <summary>
    /// Runs after ApplyQueryAttributes; the full load happens on first entry or when returning from
    /// the InstaMed web view, where balances may have changed.
    /// </summary>
    public override async Task InitializeAsync()
    {
        if (_isNavFromInstamed)
        {
            LogAnalyticsEvent("Payments (Mobile) - Click - InstaMed WebView Close", "core_payments_instamed-webview-close");
            // Tells other listeners that balances may have changed after leaving the payment web
            // view.
            messenger.Send(new PaymentBalanceUpdatedMessage());
        }
        
        if (_paymentResponse is not null)
        {
            await ShowPaymentSnackBar(_paymentResponse);
        }

        if (!IsInitialized || _isNavFromInstamed)
        {
            // Clearing history first keeps the empty-state logic from showing stale months while
            // the reload runs.
            Payments = [];
            // Family and statements load in parallel; both must finish before GetPaymentOutletType
            // reads Family and the next step uses StatementSummary.
            await Task.WhenAll(FetchFamilyAsync(true), FetchStatementSummaryAsync(_isNavFromInstamed));

            // Throws for a non-subscriber, which ends initialization before any SSO or history
            // request is made.
            GetPaymentOutletType();
            await Task.WhenAll(GetSSOUrls(), GetPaymentAndBillingHistory());
        }

        // Flags are recomputed on every call, including when no reload happens; a null
        // StatementSummary makes both strings count as blank, so ShowNoPaymentText is true and the
        // buttons stay off.
        ShowNoPaymentText = string.IsNullOrWhiteSpace(StatementSummary?.PaymentType) && string.IsNullOrWhiteSpace(StatementSummary?.InvoiceNumber);
        // Each option is offered only for a positive amount; a null amount makes the comparison
        // false.
        OutstandingOptionEnabled = StatementSummary is not null && StatementSummary.CurrentBalanceDue > 0;
        MonthlyStatementOptionEnabled = StatementSummary is not null && StatementSummary.StatementAmount > 0;
        ArePaymentButtonsEnabled = StatementSummary is not null && !ShowNoPaymentText;
        IsLoading = false;
    }

    /// <summary>
    /// A back press first closes the payment-options panel, and only a second press leaves the
    /// page.
    /// </summary>
    public override async Task Back()
    {
        if (ShowPaymentOptions)
        {
            ShowPaymentOptions = false;
        }
        else
        {
            // Sends the current StatementSummaries back with the pop so the previous page can use
            // the refreshed list.
            await NavigationService.PopAsync(new ShellNavigationQueryParameters
            {
                { "StatementSummaries", StatementSummaries }
            });
        }
    }

    /// <summary>
    /// Runs before InitializeAsync on each appearance; IsLoading is raised under the same condition
    /// that triggers the reload, and InitializeAsync lowers it at the end.
    /// </summary>
    public override void OnViewAppearing()
    {
        base.OnViewAppearing();
        Today = DateTime.Today;
        IsOverduePaymentExpanded = false;
        if (!IsInitialized || _isNavFromInstamed)
        {
            IsLoading = true;
        }
    }

    /// <summary>
    /// Leaving the page drops any half-made choice or typed amount so the next visit starts clean.
    /// </summary>
    public override void OnViewDisappearing()
    {
        base.OnViewDisappearing();
        ResetPaymentOptions();
    }

    /// <summary>
    /// Requests all three links in one call and assigns them by tuple position, so the order must
    /// match the service's return order; missing summary values are sent as empty strings or 0, and
    /// the due date as MM/dd/yyyy.
    /// </summary>
    private async Task GetSSOUrls()
    {
        (AutoPaySSOUrl, ManageWalletSSOUrl, MakePaymentSSOUrl) = await paymentService.GetSSOUrls(StatementSummary?.PaymentIdentifier ?? string.Empty, StatementSummary?.InvoiceNumber ?? string.Empty,
                StatementSummary?.StatementAmount ?? 0, StatementSummary?.StatementDueDate?.ToString("MM/dd/yyyy") ?? string.Empty, PaymentOutletType ?? string.Empty);
    }

    /// <summary>
    /// Tells the compiler PaymentOutletType is non-null after a normal return, which holds because
    /// the only return path sets it.
    /// </summary>
    [MemberNotNull(nameof(PaymentOutletType))]
    private void GetPaymentOutletType()
    {
        if (Family?.IsSubscriber == true)
        {
            PaymentOutletType = "Subscriber";
            return;
        }

        // Any non-subscriber, or a null Family, ends here with an exception.
        throw new BradadexException("User authenticated is not a subscriber, unable to send to Instamed", null);
    }

    /// <summary>
    /// Maps the payment result to a localized message, snackbar style and analytics event; the
    /// scheduled message is filled with the scheduled date in short date format.
    /// </summary>
    private async Task ShowPaymentSnackBar(PaymentResponse paymentResponse)
    {
        var (message, type, heapEvent, target) = paymentResponse.PaymentStatus switch
        {
            PaymentStatus.Succeeded => (localizationManager.GetValue("PaymentCenter_SnackBarMessage"), SnackbarType.Default, "Payments (Mobile) - View - Payment Processing Snackbar", "core_payments_payment-processing-snackbar"),
            PaymentStatus.Scheduled => (string.Format(localizationManager.GetValue("PaymentCenter_SnackBarScheduledMessage"), paymentResponse.ScheduledDate.ToShortDateString()), SnackbarType.Default, "Payments (Mobile) - View - Payment Scheduled Snackbar", "core_payments_payment-scheduled-snackbar"),
            PaymentStatus.Failed => (localizationManager.GetValue("PaymentCenter_SnackBarDeclinedMessage"), SnackbarType.Alert, "Payments (Mobile) - View - Payment Declined Snackbar", "core_payments_payment-declined-snackbar"),
            _ => (string.Empty, SnackbarType.Default, string.Empty, string.Empty)
        };

        // Statuses outside the three handled cases produce an empty message, so nothing is logged
        // or shown.
        if (string.IsNullOrWhiteSpace(message))
        {
            return;
        }

        // The analytics event and snackbar run through the foreground invoker; only the declined
        // snackbar gets a close callback that logs its dismissal.
        await appWindowService.InvokeInForegroundAsync(async () =>
        {
            LogAnalyticsEvent(heapEvent, target);
            if (paymentResponse.PaymentStatus is PaymentStatus.Failed)
            {
                await dialogService.DisplaySnackbarAsync(message, type, null, () =>
                {
                    LogAnalyticsEvent("Payments (Mobile) - Click - Error Snackbar Close", "core_payments_error-snackbar-close");
                });
            }
            else
            {
                await dialogService.DisplaySnackbarAsync(message, type, null, null);
            }
        });
    }

    
    /// <summary>
    /// Clears the typed amount, hides the options panel and unchecks all three choices, which also
    /// makes IsSelectionMade false.
    /// </summary>
    private void ResetPaymentOptions()
    {
        OtherPaymentAmount = 0;
        StringPaymentAmount = string.Empty;
        ShowPaymentOptions = false;
        IsOtherAmountPayment = IsMonthlyStatementPayment = IsOutStandingBalancePayment = false;
    }

    /// <summary>
    /// Does nothing without a statement identifier or when the service returns null, leaving
    /// Payments empty after the reset in InitializeAsync.
    /// </summary>
    public async Task GetPaymentAndBillingHistory()
    {
        if (StatementSummary is null || StatementSummary.PaymentIdentifier is null)
        {
            return;
        }

        var paymentHistory = await paymentService.GetPaymentAndBillingHistory(StatementSummary.PaymentIdentifier);
        if(paymentHistory is null)
        {
            return;
        }
        
        // Payments is replaced on the main thread because its change notifications drive bound
        // views.
        mainThreadService.BeginInvokeOnMainThread(() => Payments = paymentHistory.ToList());
    }

    /// <summary>
    /// Loads all statements, picks the current one and derives the withhold banner; a null service
    /// result becomes an empty list.
    /// </summary>
    private async Task FetchStatementSummaryAsync(bool reloadStatement)
    {
        var statementSummaries = await paymentService.GetStatementBalances();
        StatementSummaries = statementSummaries?.ToList() ?? [];
        
        // On reload the previously shown statement is matched again by identifier with an ordinal
        // comparison, so the page shows fresh figures for the same account.
        if (reloadStatement && StatementSummary is not null)
        {
            StatementSummary = StatementSummaries.FirstOrDefault(statementSummary => string.Equals(statementSummary.PaymentIdentifier, StatementSummary.PaymentIdentifier, StringComparison.Ordinal));
        }
        
        // Falls back to the first statement when none is selected or the reload found no match;
        // with no statements at all it throws, which ends InitializeAsync.
        var statementSummary = StatementSummary ?? (StatementSummary = StatementSummaries.FirstOrDefault()) ?? throw new ArgumentNullException(nameof(StatementSummary), $"No Payment Statement Balance found for member");

        // The banner needs an upcoming withhold, an active or future coverage, and a positive
        // balance; a null balance hides it.
        ShowUpcomingWithholdBanner = statementSummary.IsMedicareWithholdCoverageUpcoming && statementSummary.IsActiveOrFutureEffective && statementSummary.CurrentBalanceDue is not null && statementSummary.CurrentBalanceDue > 0; 
        // Date is shown as MM/dd/yyyy, or empty when there is no effective date.
        WithholdDate = statementSummary.MedicareWithholdEffectiveDate?.ToString("MM/dd/yyyy") ?? string.Empty;
    }

    #region Commands

    /// <summary>
    /// Also bound as the hyperlink command in the invoice error snackbar.
    /// </summary>
    [RelayCommand]
    private async Task ContactCustomerCare()
    {
        LogAnalyticsEvent("Payments (Mobile) - Click - Invoice Error Snackbar Customer Care Link", "core_payments_invoice-error-snackbar-customer-care-link");
        await GoToAsync("ContactUsPage");
    }

    [RelayCommand]
    private void OnToolTipExpanded() => LogAnalyticsEvent("Payments (Mobile) - Click - Monthly Premium Payments Tooltip", "core_payments_monthly-premium-payment-tooltip");

    [RelayCommand]
    private void OnToolTipCollapsed() => LogAnalyticsEvent("Payments (Mobile) - Click - Monthly Premium Payments Tooltip Close", "core_payments_monthly-premium-payment-tooltip-close");
    
    /// <summary>
    /// Concurrent runs are disabled, so repeated taps while navigating are not executed.
    /// </summary>
    [RelayCommand(AllowConcurrentExecutions = false)]
    private async Task OnSetupAutoPay()
    {
        // When auto pay is not allowed, an info popup is built from five styled spans, with the
        // next month's full name placed between the two localized lines.
        if (!CanSetupAutoPay)
        {
            LogAnalyticsEvent("Payments (Mobile) - View - Disable Auto Pay Modal", "core_payments_disable-auto-pay-modal");
            dialogService.DisplayInfoPopup(StringHelper.FormatString(new (string, ISpanOptions)[]
                {
                    (new LocalizedString("PaymentCenter_AutoPayPopup_Line1").Value, new SpanOptions { FontFamily = "SourceSansProRegular", FontSize = 16, TextColor = ResourcesHelper.GetValue("Gray-900", Colors.Black) }),
                    (dateTimeWrapper.Now.AddMonths(1).ToString("MMMM"), new SpanOptions { FontFamily = "SourceSansProRegular", FontSize = 16, TextColor = ResourcesHelper.GetValue("Gray-900", Colors.Black) }),
                    (new LocalizedString("PaymentCenter_AutoPayPopup_Line2").Value, new SpanOptions { FontFamily = "SourceSansProRegular", FontSize = 16, TextColor = ResourcesHelper.GetValue("Gray-900", Colors.Black) }),
                    (new LocalizedString("PaymentCenter_MakePayment").Value, new SpanOptions { FontFamily = "SourceSansProItalic", FontSize = 16, TextColor = ResourcesHelper.GetValue("Gray-900", Colors.Black) }),
                    (".", new SpanOptions { FontFamily = "SourceSansProRegular", FontSize = 16, TextColor = ResourcesHelper.GetValue("Gray-900", Colors.Black) })
                }), DialogIcon.Info,
                () => { LogAnalyticsEvent("Payments (Mobile) - Click - Disable Auto Pay Modal Close Button", "core_payments_disable-auto-pay-modal-close-button"); });

            return;
        }

        // IsNavigating stays true for the whole navigation call and is lowered once it completes.
        IsNavigating = true;

        // The same button serves to manage or set up auto pay; only the analytics event differs.
        if (StatementSummary?.IsAutoPayEnabled ?? false)
        {
            LogAnalyticsEvent("Payments (Mobile) - Click - Manage Auto Pay Button", "core_payments_manage-auto-pay-button");
        }
        else
        {
            LogAnalyticsEvent("Payments (Mobile) - Click - Set Up Auto Pay Button", "core_payments_set-up-auto-pay-button");
        }

        // A null AutoPaySSOUrl is passed as an empty string rather than being blocked.
        await GoToAsync("InstaMedWebViewPage", new ShellNavigationQueryParameters
        {
            { "InstamedSSOUrl", AutoPaySSOUrl ?? string.Empty }
        });
        IsNavigating = false;
    }

    /// <summary>
    /// Availability comes from CanExecuteManageWallet, which the attributes on the URL and
    /// button-enabled fields re-query when they change.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanExecuteManageWallet))]
    private async Task OnManageWallet()
    {
        IsNavigating = true;
        LogAnalyticsEvent("Payments (Mobile) - Click - Manage Wallet Button", "core_payments_manage-wallet-button");
        await GoToAsync("InstaMedWebViewPage", new ShellNavigationQueryParameters
        {
            { "InstamedSSOUrl", ManageWalletSSOUrl ?? string.Empty }
        });
        IsNavigating = false;
    }

    /// <summary>
    /// Needs both a non-blank wallet URL and enabled payment buttons.
    /// </summary>
    private bool CanExecuteManageWallet() => !string.IsNullOrWhiteSpace(ManageWalletSSOUrl) && ArePaymentButtonsEnabled;

    /// <summary>
    /// Only reveals the options panel; the payment itself starts from Continue.
    /// </summary>
    [RelayCommand]
    private void OnMakePayment()
    {
        LogAnalyticsEvent("Payments (Mobile) - Click - Make a Payment Button", "core_payments_make-payment-button");
        ShowPaymentOptions = true;
    }

    /// <summary>
    /// Ignored while loading; validates the choice before any navigation.
    /// </summary>
    [RelayCommand]
    private async Task Continue()
    {
        if (IsLoading) return;

        // Example: other amount chosen with 0 entered gives false; any other choice gives true
        // regardless of the amount.
        IsOtherAmountPaymentValid = !IsOtherAmountPayment || OtherPaymentAmount > 0;

        // A missing choice is reported before an invalid amount; both cases set a localized
        // message and show the error instead of navigating.
        if (!IsSelectionMade)
        {
            ErrorMessage = localizationManager.GetValue("PaymentCenter_PleaseSelectLabel");
            ShowErrorMessage = true;
        }
        else if (IsOtherAmountPayment && !IsOtherAmountPaymentValid)
        {
            ErrorMessage = localizationManager.GetValue("PaymentCenter_EnterValidAmount");
            ShowErrorMessage = true;
        }
        else
        {
            await NavigateToInstamed();
        }
    }

    /// <summary>
    /// Every failure in the download chain is raised as an exception so one catch block logs it,
    /// records analytics and shows the error snackbar.
    /// </summary>
    [RelayCommand]
    private async Task OpenInvoice(Payment payment)
    {
        LogAnalyticsEvent("Payments (Mobile) - Click - Invoice", "core_payments_invoice");
        try
        {
            if (string.IsNullOrWhiteSpace(payment?.InvoiceNumber))
            {
                throw new Exception("Invoice number was empty.");
            }

            // The download-started snackbar appears before the invoice is requested.
            await dialogService.DisplaySnackbarAsync(localizationManager.GetValue("Common_DownloadStartedMessage"), SnackbarType.Default, null, null);
            
            var attachment = await paymentService.GetPaymentInvoiceAsync(payment.InvoiceNumber);
            if (attachment == null)
            {
                throw new Exception("Downloading invoice data failed.");
            }

            // The file name is the first details line plus .pdf; a null line yields just .pdf.
            var fileResult = await fileDirectoryService.SaveFileAsync($"{payment.PaymentDetailsLine1?.Value}.pdf", attachment, FileDirectory.DocumentsDirectory);
            if (!fileResult.IsSuccessful)
            {
                throw new Exception("Saving invoice data to file failed.");
            }

            // On success the PDF viewer is opened with the saved file.
            await ShowDownloadCompletedSnackbarAsync(fileResult);
        }
        catch (Exception e)
        {
            viewLogger.LogError(e, e.Message);
            LogAnalyticsEvent("Payments (Mobile) - View - Invoice Error Snackbar", "core_payments_invoice-error-snackbar");
            await ShowDownloadErrorSnackbarAsync();
        }
    }

    /// <summary>
    /// Only payments reporting an available tooltip can run this command; a null payment cannot.
    /// </summary>
    [RelayCommand(
        CanExecute = nameof(PaymentHasToolTip)
    )]
    private void ChipTapped(Payment payment)
    {
        // Visibility is read before CloseToolTips hides every tooltip, so the toggle uses the
        // earlier state: tapping a closed chip opens it alone, tapping an open one leaves all
        // closed.
        var isToolTipVisible = payment.IsToolTipVisible;
        var paymentHeapProperties = GetPaymentMonthHeapProperties(payment);
        if(!isToolTipVisible)
        {
            LogAnalyticsEvent("Payments (Mobile) - Click - Open Payment Status Tooltip", "core_payments_status-tooltip-open", paymentHeapProperties);
        }
        else
        {
            LogAnalyticsEvent("Payments (Mobile) - Click - Close Payment Status Tooltip", "core_payments_status-tooltip-close", paymentHeapProperties);
        }
        CloseToolTips();
        payment.IsToolTipVisible = !isToolTipVisible;
    }

    private static bool PaymentHasToolTip(Payment payment) => payment?.HasToolTipAvailable ?? false;

    [RelayCommand]
    private void OnPaymentToolTipExpanded(Payment payment)
    {
        var paymentHeapProperties = GetPaymentMonthHeapProperties(payment);

        LogAnalyticsEvent("Payments (Mobile) - Click - Close Payment Status Tooltip", "core_payments_status-tooltip-close", paymentHeapProperties);
    }

    [RelayCommand]
    private void OnPaymentToolTipCollapsed() => CloseToolTips();

    /// <summary>
    /// A payment whose type is Payment sends no extra properties; any other type, or a null
    /// payment, sends key_PaymentType with the type or an empty string.
    /// </summary>
    private static Dictionary<string, string>? GetPaymentMonthHeapProperties(Payment? payment)
    {
        if (payment?.PaymentType == "Payment") return null;


        return new Dictionary<string, string>
        {
            ["key_PaymentType"] = payment?.PaymentType ?? string.Empty
        };
    }

    /// <summary>
    /// Parses the typed text; text that does not parse as a double becomes 0.
    /// </summary>
    [RelayCommand]
    private void OnOtherAmountChanged()
    {
        if (double.TryParse(StringPaymentAmount, out var result))
        {
            OtherPaymentAmount = result;
        }
        else
        {
            OtherPaymentAmount = 0;
        }

        // Example: 25.50 gives 25.5, marks the amount valid and hides the error; 0 or unparsable
        // text leaves the validity flag and error display as they were.
        if (OtherPaymentAmount > 0)
        {
            IsOtherAmountPaymentValid = true;
            ShowErrorMessage = false;
        }
    }

    /// <summary>
    /// Focusing the amount field selects the other-amount option, which also updates
    /// IsSelectionMade.
    /// </summary>
    [RelayCommand]
    private void OnOtherAmountFocus()
    {
        LogAnalyticsEvent("Payments (Mobile) - Click - Enter Amount Text Field", "core_payments_enter-amount-text-field");
        IsOtherAmountPayment = true;
    }

    /// <summary>
    /// On a check, the first set flag in the order outstanding, monthly, other picks the analytics
    /// event; the error is hidden whenever any choice is set, checked or not.
    /// </summary>
    [RelayCommand]
    private void OnRadioButtonChecked(bool isChecked)
    {
        if (isChecked)
        {
            if (IsOutStandingBalancePayment)
            {
                LogAnalyticsEvent("Payments (Mobile) - Click - Outstanding Balance Radio", "core_payments_outstanding-radio");
            }
            else if (IsMonthlyStatementPayment)
            {
                LogAnalyticsEvent("Payments (Mobile) - Click - Monthly Statement Balance Radio", "core_payments_monthly-statement-radio");
            }
            else if (IsOtherAmountPayment)
            {
                LogAnalyticsEvent("Payments (Mobile) - Click - Other Amount Radio", "core_payments_other-amount-radio");
            }
        }

        if (IsSelectionMade)
        {
            ShowErrorMessage = false;
        }
    }

    /// <summary>
    /// Both banner links go to the same page; the flag only picks which event is logged.
    /// </summary>
    [RelayCommand]
    private async Task OpenContactUs(bool isContactUs)
    {
        if (isContactUs)
        {
            LogAnalyticsEvent("Payments (Mobile) - Click - Termed Member Banner Contact Us Link", "core_payments_termed-member-banner-contact-us-link");
        }
        else
        {
            LogAnalyticsEvent("Payments (Mobile) - Click - Termed Member Banner Customer Care Center Link", "core_payments_termed-member-banner-customer-care-center-link");
        }
        
        await GoToAsync("ContactUsPage");
    }

    [RelayCommand]
    private async Task WithholdBannerContactUs()
    {
        LogAnalyticsEvent("Payments (Mobile) - Click - Upcoming Medicare Withhold Banner Contact Us Link", "core_payments_upcoming-medicare-withhold-banner-contact-us-link");
        await GoToAsync("ContactUsPage");
    }

    [RelayCommand]
    private void OverduePaymentExpandedChanged(bool isExpanded)
    {
        if (isExpanded)
        {
            LogAnalyticsEvent("Payments (Mobile) - Click - Expand Termed Member Banner", "core_payments_termed-member-banner-expand");
        }
        else
        {
            LogAnalyticsEvent("Payments (Mobile) - Click - Collapse Termed Member Banner", "core_payments_termed-member-banner-collapse");
        }
    }

    [RelayCommand]
    private void FutureWithholdBannerExpandedChanged(bool isExpanded)
    {
        if (isExpanded)
        {
            LogAnalyticsEvent("Payments (Mobile) - Click - Upcoming Medicare Withhold Banner Expand", "core_payments_upcoming-medicare-withhold-banner-expand");
        }
        else
        {
            LogAnalyticsEvent("Payments (Mobile) - Click - Upcoming Medicare Withhold Banner Collapse", "core_payments_upcoming-medicare-withhold-banner-collapse");
        }
    }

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

    #endregion

    /// <summary>
    /// Computes the amount and target URL for the chosen option, logs analytics and opens the
    /// InstaMed web view.
    /// </summary>
    private async Task NavigateToInstamed()
    {
        IsNavigating = true;
        // Other amounts are rounded to two decimals, so 19.999 becomes 20; outstanding uses the
        // current balance or 0; the monthly option gets 0 and does not use it.
        var total = IsOtherAmountPayment ? Math.Round(OtherPaymentAmount, 2) : IsOutStandingBalancePayment ? StatementSummary?.CurrentBalanceDue ?? 0 : 0;
        // Other-amount and outstanding payments request a fresh token URL for the total; the
        // monthly statement option uses MakePaymentSSOUrl fetched during initialization.
        var url = IsOtherAmountPayment
                ? await GetPayment(total)
                : IsOutStandingBalancePayment
                    ? await GetPayment(total)
                    : MakePaymentSSOUrl;
        
        if (IsOtherAmountPayment)
        {
            LogAnalyticsEvent("Payments (Mobile) - Change - Enter Amount Text Field", "core_payments_enter-amount-text-field");
        }

        LogAnalyticsEvent("Payments (Mobile) - Click - Continue Button", "core_payments_continue-button");


        await GoToAsync("InstaMedWebViewPage", new ShellNavigationQueryParameters
        {
            { "InstamedSSOUrl", url ?? string.Empty }
        });
        IsNavigating = false;
    }

    /// <summary>
    /// Sends the statement identifier, invoice number, amount and outlet type; missing strings are
    /// sent as empty.
    /// </summary>
    private async Task<string?> GetPayment(double payment) =>
            await paymentService.GetPaymentToken(StatementSummary?.PaymentIdentifier ?? string.Empty, StatementSummary?.InvoiceNumber ?? string.Empty, payment,
                PaymentOutletType ?? string.Empty);

    /// <summary>
    /// Walks each month and sets every payment's tooltip off.
    /// </summary>
    private void CloseToolTips() => Payments.ToList().ForEach(x => x.Payments.ToList().ForEach(y => y.IsToolTipVisible = false));

    /// <summary>
    /// The error message carries a hyperlink bound to ContactCustomerCareCommand, and closing the
    /// snackbar logs a separate event.
    /// </summary>
    private async Task ShowDownloadErrorSnackbarAsync() =>
            await appWindowService.InvokeInForegroundAsync(async () =>
            {
                var formattedString = StringHelper.FormatWithHyperlinks(new LocalizedString("PaymentCenter_Invoice_Error_Snackbar_Message").Value, new[]
                {
                    new HyperlinkOptions
                    {
                        Text = new LocalizedString("ContactUs_CustomerCareCenter_Text").Value,
                        FontFamily = "SourceSansProBold",
                        TextColor = ResourcesHelper.GetValue("Gray-800", Colors.Gray),
                        Command = ContactCustomerCareCommand
                    }
                });

                await dialogService.DisplaySnackbarAsync(formattedString, SnackbarType.Alert, null,
                    () => { LogAnalyticsEvent("Payments (Mobile) - Click - Invoice Error Snackbar Close", "core_payments_invoice-error-snackbar-close"); });
            });

    /// <summary>
    /// Opens the PDF viewer with the saved file's name and path, and shows the completion snackbar
    /// after that navigation call returns.
    /// </summary>
    private async Task ShowDownloadCompletedSnackbarAsync(FileResult fileResult) =>
            await appWindowService.InvokeInForegroundAsync(async () =>
            {
                LogAnalyticsEvent("Payments (Mobile) - View - Invoice", "core_payments_view-invoice");

                await GoToAsync("PdfViewerPage", new Dictionary<string, object>
                {
                    { "pageTitle", fileResult.FileName },
                    { "PDFFilePath", fileResult.FilePath }
                });

                await dialogService.DisplaySnackbarAsync(localizationManager.GetValue("Common_DownloadCompletedMessage"), SnackbarType.Default, null, null);
            });
}
