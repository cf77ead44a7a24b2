/*
 * Drives a home dashboard. Its commands move to the contact, profile, document, payments, claims
 * and benefits pages, most of them logging an analytics event first, and a logout command ends the
 * session. InitializeAsync reads a feature flag and the family record, then derives visibility
 * flags from them. SetupDashboardCards turns those flags into an ordered card list, and
 * InitializeDashboardCards publishes that list to the bound DashboardCards property and
 * initializes the cards concurrently. The flags must be set before SetupDashboardCards runs, and
 * it must run before InitializeDashboardCards.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Authentication;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Member.Mobile.ViewModels.Dashboard.DashboardCardViewModels;

namespace Bradadex.Member.Mobile.ViewModels;

public partial class ChphohViewModel(
    IBradenoAuthenticationService authenticationService,
    ICommunicationService communicationService,
    INavigationService navigationService,
    IFamilyService familyService,
    PaymentsCardViewModel paymentsCardViewModel,
    RecentClaimsCardViewModel recentClaimsCardViewModel,
    ManageMyPlanCardViewModel manageMyPlanCardViewModel,
    ITestableLogger<ChphohViewModel> logger,
    IAnalyticsService analyticsService,
    IConfigService configService,
    IBackgroundService backgroundService,
    IWebViewService webViewService)
    : ViewModelBase(communicationService: communicationService, logger: logger,
        navigationService: navigationService, familyService: familyService, analyticsService: analyticsService)
{
    private readonly IBradenoAuthenticationService _authenticationService = authenticationService;
    private readonly PaymentsCardViewModel _paymentsCardViewModel = paymentsCardViewModel;
    private readonly RecentClaimsCardViewModel _recentClaimsCardViewModel = recentClaimsCardViewModel;
    private readonly ManageMyPlanCardViewModel _manageMyPlanCardViewModel = manageMyPlanCardViewModel;
    private readonly IConfigService _configService = configService;

    /// <summary>
    /// The injected card view models are exposed so the page can bind to them directly, and
    /// SetupDashboardCards reuses the same instances as list entries.
    /// </summary>
    public PaymentsCardViewModel PaymentsCardViewModel => _paymentsCardViewModel;
    public RecentClaimsCardViewModel RecentClaimsCardViewModel => _recentClaimsCardViewModel;
    public ManageMyPlanCardViewModel ManageMyPlanCardViewModel => _manageMyPlanCardViewModel;

    /// <summary>
    /// Set from Family.CanManagePayments during initialization, and decides whether the payments
    /// card is placed first in the card list.
    /// </summary>
    [ObservableProperty]
    private bool _canSeePaymentCenter;

    [RelayCommand]
    private Task GoToContactUs() => GoToAsync("ContactUsPage");

    [RelayCommand]
    private Task GoToProfileAndSettings() => GoToAsync("ProfilePage");

    [RelayCommand]
    private Task GoToDocumentCenter() => GoToAsync("DocumentCenterPage");

    [RelayCommand]
    private async Task Logout()
    {
        // Navigation and session teardown happen only when sign-out reports success; on failure
        // the user stays on this page and only a log line is written.
        bool success = await _authenticationService.SignOutAsync(true);
        if (success)
        {
            // Sign-out ends the session and the web views' session too.
            backgroundService.StopSession();
            webViewService.ResetWebSession();
            // A route starting with three slashes is an absolute Shell route, so the login page
            // replaces the whole navigation stack rather than being pushed onto it.
            await GoToAsync("///LoginPage");
            Logger.LogInformation("Log out successful");
        }
        else
        {
            Logger.LogInformation("Log out unsuccessful");
        }
    }

    /// <summary>
    /// Starts as an empty list and is replaced by the card list built during initialization.
    /// </summary>
    [ObservableProperty]
    private IList<IDashboardCardViewModel> _dashboardCards = [];

    [ObservableProperty]
    private bool _hasActiveOrTermedMedicalPlan;

    [ObservableProperty]
    private bool _canSeeRecentClaims;

    [ObservableProperty]
    private bool _hasCHPPostLoginEnabled;

    /// <summary>
    /// This command and the menu command log different analytics events but share the same
    /// navigation rules in NavigateToPayments.
    /// </summary>
    [RelayCommand]
    Task PaymentsTitleButtonTapped()
    {
        LogAnalyticsEvent(
            "Home (Mobile) - Click - Payments View More Link",
            "core_home_payments_view-more-link");
            
        return NavigateToPayments();
    }

    [RelayCommand]
    Task PaymentsMenuButtonTapped()
    {
        LogAnalyticsEvent(
            "Home (Mobile) - Click - Manage My Plan Payments Link",
            "core_home_manage-my-plan_payments");

        return NavigateToPayments();
    }

    private async Task NavigateToPayments()
    {
        // With more than one statement summary, the whole collection goes to the multi-plan page.
        // With one or none, the single-plan page opens instead. For example, two summaries lead to
        // MultiPaymentCenterPage, and zero lead to PaymentCenterPage.
        if (_paymentsCardViewModel.StatementSummaries.Count > 1)
        {
                var navigationParameters = new ShellNavigationQueryParameters
                {
                    { "StatementSummaries", _paymentsCardViewModel.StatementSummaries }
                };

                await GoToAsync("MultiPaymentCenterPage", navigationParameters);
            }
            else
            {
                LogAnalyticsEvent(
                    "Payments (Mobile) - View - Single Plan Page",
                    "core_payments_single-plan-page");

                // When there is no single summary, no query parameters are passed at all, so the
                // payment center opens without a statement.
                var queryParameters = _paymentsCardViewModel.StatementSummary == null
                    ? null
                    : new ShellNavigationQueryParameters
                    {
                        { "StatementSummary", _paymentsCardViewModel.StatementSummary }
                    };

                await GoToAsync("PaymentCenterPage", queryParameters);
            }
        }
        [RelayCommand]
        async Task PaymentsActionButtonTapped()
        {
            LogAnalyticsEvent(
                "Home (Mobile) - Click - Payments Make a Payment Button",
                "core_home_payments_make-payment-button");

            // Same payment center route as the single-plan path, but the extra flag asks the page
            // to open its make-payment view.
            var queryParameters = _paymentsCardViewModel.StatementSummary == null
                ? null
                : new ShellNavigationQueryParameters
                {
                    { "StatementSummary", _paymentsCardViewModel.StatementSummary },
                    { "ShowMakePaymentView", true }
                };

            await GoToAsync("PaymentCenterPage", queryParameters);
        }

        [RelayCommand]
        Task RecentClaimsActionButtonTapped()
        {
            LogAnalyticsEvent(
                "Home (Mobile) - Click - Recent Claims View All Link",
                "core_home_recent-claims_view-all-link");

            // Opens claims pre-filtered to all claim types over the past 90 days. The start and
            // end dates are built from the device's local clock and formatted as short date
            // strings in the current culture.
            return GoToAsync("ClaimsPage", new ShellNavigationQueryParameters
            {
                {
                    "ClaimsFilterOptions",
                    new ClaimsFilterOptions
                    {
                        ClaimTypeFilter = ClaimsConstants.ClaimTypeFilter.AllTypes,
                        ClaimsDateStartFilter = DateTime.Now.AddDays(-90).ToShortDateString(),
                        ClaimsDateEndFilter = DateTime.Now.ToShortDateString(),
                        DateOfServiceFilter = ClaimsConstants.DateOfServiceFilter.Past90Days
                    }
                }
            });
        }

        [RelayCommand]
        async Task GoToBenefitsAndCoverage()
        {
            LogAnalyticsEvent(
                "Home (Mobile) - Click - Learn More About Benefits and Coverage Link",
                "core_home_learn-more-about_benefits-and-coverage");
            
            // Tells the benefits page that it was reached from the medical entry point.
            var queryParameters = new ShellNavigationQueryParameters
            {
                { "BenefitsNavigatedFrom", "Medical" }
            };

            await GoToAsync("BenefitsAndCoveragePage", queryParameters);
        }

        public override async Task InitializeAsync()
        {
            try
            {
                HasCHPPostLoginEnabled = _configService.GetFeatureValue("CHPPostLogin");
                await FetchFamilyAsync(false);
                // Comparing to false keeps the claims card hidden when Family is null: null ==
                // false is false, so only a loaded family whose flag is false shows the card.
                CanSeeRecentClaims = Family?.IsFutureEffectiveCHPHOH == false;
                CanSeePaymentCenter = Family?.CanManagePayments ?? false;
                HasActiveOrTermedMedicalPlan = Family?.HasActiveOrTermedMedicalPlan ?? false;
                SetupDashboardCards();
            }
            catch (Exception ex)
            {
                // Any failure in the steps above is logged and swallowed. The cards are still
                // initialized afterwards, using whatever card list already existed, which is empty
                // on first load.
                Logger.LogError(ex, ex.Message);
            }
            await InitializeDashboardCards();
        }

        public async Task InitializeDashboardCards()
        {
            // All card initializations are started before any is awaited, so they run
            // concurrently, and one slow card does not hold back the others.
            List<Task> initializeCardsTasks = [];
            foreach (var card in _cardViewModels)
            {
                initializeCardsTasks.Add(card.InitializeAsync());
            }

            // The list is published before the awaits finish, so cards can appear on screen while
            // their data is still loading.
            DashboardCards = _cardViewModels;

            await Task.WhenAll(initializeCardsTasks);
        }

        /// <summary>
        /// Holds the cards chosen by SetupDashboardCards; after InitializeDashboardCards this same
        /// list object is also what DashboardCards refers to.
        /// </summary>
        private List<IDashboardCardViewModel> _cardViewModels = [];
        private void SetupDashboardCards()
        {
            // A fresh list is created rather than cleared, so the next assignment to
            // DashboardCards gives a different reference and raises a change notification.
            _cardViewModels = [];
            // Clearing the previously published list empties the cards on screen while the new set
            // is built.
            DashboardCards.Clear();

            if (CanSeePaymentCenter)
            {
                // The order of these adds sets the display order: payments, then recent claims,
                // then Manage My Plan last.
                _cardViewModels.Add(PaymentsCardViewModel);
            }

            if (CanSeeRecentClaims)
            {
                _cardViewModels.Add(RecentClaimsCardViewModel);
            }

            // Manage My Plan card should always be shown
            _cardViewModels.Add(ManageMyPlanCardViewModel);
        }
    }
