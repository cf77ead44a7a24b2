/*
 * Drives a dashboard card that shows well-being reimbursement credit for one plan year at a time.
 * InitializeAsync and OnReload fetch data from IWellBeingService and map the response to a "not
 * ready" state, a "reload" state or a list of plan years. The fetched entries are cached, and
 * toggling a year only re-filters that cache without calling the service again. The commands log
 * analytics events and navigate to the request, claims, learn-more and contact pages. IsLoading is
 * shared state: while it is true, year-toggle analytics are suppressed.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bradadex.Member.Mobile.Extensions;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Member.Mobile.Helpers;
using System.Collections.ObjectModel;
using Bradadex.Member.Mobile.Services.Dialogs;

namespace Bradadex.Member.Mobile.ViewModels.Dashboard.DashboardCardViewModels
{
    /// <summary>
    /// Represents the view model for the reimbursement card.
    /// </summary>
    public partial class ReimbursementCardViewModel : ViewModelBase, IDashboardCardViewModel
    {
        [ObservableProperty]
        private ReimbursementInfo? _reimbursementInfo;

        [ObservableProperty]
        private LocalizedString? _toolTipText;

        [ObservableProperty]
        private bool _isToolTipVisible;

        /// <summary>
        /// Set only from the latest response and forwarded unchanged to the request page; false
        /// when the response or its value is null.
        /// </summary>
        private bool _isEligibleForFinicalReimbursement;

        [ObservableProperty]
        private bool _showReloadCardView;

        [ObservableProperty]
        private bool _reimbursementNotReady;

        private readonly IWellBeingService _wellBeingService;
        private readonly ILocalizationManager _localizationManager;

        private readonly IDialogService _dialogService;

        public ReimbursementCardViewModel(IAnalyticsService analyticsService, ICommunicationService communicationService, INavigationService navigationService, IWellBeingService wellBeingService,
            ITestableLogger<ReimbursementCardViewModel> logger, ILocalizationManager localizationManager, IDialogService dialogService)
           : base(communicationService, logger, navigationService, analyticsService: analyticsService)
        {
            _wellBeingService = wellBeingService;

            _dialogService = dialogService;

            _localizationManager = localizationManager;

            // Stays true until InitializeAsync finishes, so the year toggle fired while the first
            // data arrives does not log an analytics event.
            IsLoading = true;
        }

        [ObservableProperty]
        private ObservableCollection<string> _planYears = new();

        [ObservableProperty]
        private string _selectedPlanYear = string.Empty;

        /// <summary>
        /// Bound to the year toggle. Hides the tooltip and re-filters the cached entries, then logs
        /// the toggle with the displayed entry's year type, but only when not loading.
        /// </summary>
        [RelayCommand]
        private void SelectedPlanYearChanged(string planYear)
        {
            IsToolTipVisible = false;
            FilterReimbursement(planYear);
            if (!IsLoading)
            {
                LogAnalyticsEvent("Well-Being (Mobile) - Click - Reimbursement Year Toggle", "core_well-being_reimbursement-year-toggle-click", GetHeapMetadataForSelectedPlanYear());
            }
        }

        [RelayCommand()]
        private void OnToolTipExpanded()
        {
            LogAnalyticsEvent("Well-Being (Mobile) - Click - Credit Tooltip Open", "core_well-being_reimbursement-credit-tooltip-open-click");
        }

        [RelayCommand()]
        private void OnToolTipCollapsed()
        {
            LogAnalyticsEvent("Well-Being (Mobile) - Click - Credit Tooltip Close", "core_well-being_reimbursement-credit-tooltip-close-click");
        }

        /// <summary>
        /// Cache of the last fetched entries. It is replaced only when a fetch returns at least one
        /// entry.
        /// </summary>
        private ICollection<ReimbursementInfo> _reimbursementInfos = [];

        public override async Task<bool> InitializeAsync()
        {
            IsToolTipVisible = false;
            await FetchWellbeingReimbursementAsync();
            IsLoading = false;
            return true;
        }

        /// <summary>
        /// Called when a Page is appearing.
        /// </summary>
        public override void OnViewAppearing()
        {
            base.OnViewAppearing();
            // IsLoading is cleared again only at the end of InitializeAsync or OnReload.
            IsLoading = true;
        }

        private async Task FetchWellbeingReimbursementAsync()
        {
            // Resets both state flags and the year list so that a reload starts from a clean card.
            ShowReloadCardView = false;
            ReimbursementNotReady = false;
            PlanYears.Clear();

            Response<WellbeingReimbursementResultData> response = await _wellBeingService.GetWellbeingReimbursementAsync();

            // A 404 means the account is not ready yet, and a 500 shows the reload view; other
            // statuses set neither flag here.
            if(response?.ApiException?.StatusCode is 404)
            {
                ReimbursementNotReady = true;
            }
            else if (response?.ApiException?.StatusCode is 500)
            {
                //internal server error
                ShowReloadCardView = true;
            }

            // A missing payload also counts as "not ready" unless the status was 500. A null
            // response therefore gives ReimbursementNotReady true, while a 500 with no value shows
            // only the reload view.
            if (response?.Value == null)
            {
                //when no plan payload found
                if(response?.ApiException?.StatusCode is not 500)
                {
                    ReimbursementNotReady = true;
                }
            }

            // The pattern is true only for an explicit true, so a null response or value yields
            // false.
            _isEligibleForFinicalReimbursement = response?.Value?.EligibleForFinicalReimbursement is true;

            if (response?.Value?.ReimbursementInfo is not null && response?.Value?.ReimbursementInfo.Count > 0)
            {
                _reimbursementInfos = response?.Value?.ReimbursementInfo ?? [];

                // Ordering by a bool puts false before true, and the sort is stable, so
                // current-year entries move last and the rest keep their order. Entries with a
                // null or empty year are dropped. For example, [2025 current, 2024] gives ["2024",
                // "2025"].
                var years = _reimbursementInfos
                    .OrderBy(year => year.isCurrentYear == true)
                    .Select(year => year.EligibilityYear)
                    .Where(year => !string.IsNullOrEmpty(year))
                    .Select(year => year)
                    .ToList();

                PlanYears = new ObservableCollection<string>(years);

                // Selects the last year, which is the current year when one exists. Assigning the
                // property does not run the toggle command, so the filter is applied explicitly
                // next.
                SelectedPlanYear = PlanYears.LastOrDefault() ?? string.Empty;

                FilterReimbursement(SelectedPlanYear);
            }
        }

        /// <summary>
        /// Does nothing when the cache is empty. Otherwise First needs an entry whose year matches
        /// exactly, and a year not in the cache throws.
        /// </summary>
        private void FilterReimbursement(string year)
        {
            if (_reimbursementInfos.Count is 0)
                return;

            ToolTipText = new LocalizedString("WellBeing_Reimbursement_Credit_Header_ToolTip_Format", year);
            ReimbursementInfo = _reimbursementInfos.First(x => x.EligibilityYear == year);
        }

        [RelayCommand]
        private async Task NavigateToRequestReimbursement()
        {
            // When the displayed year's limit is already met, a modal is shown instead of the
            // request form.
            if (ReimbursementInfo is not null && ReimbursementInfo.IsReimbursementLimitReached)
            {
                LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - View - Amount Met Modal", "core_well-being-reimbursements_amount-met-modal-view");

                var content = string.Format(_localizationManager.GetValue("WellBeing_Reimbursement_Alert_Credit_Text"), ReimbursementInfo?.ReimbursementMaxAmount, ReimbursementInfo?.EligibilityYear);

                // The dismiss and go-to-claims texts are passed in that order, and the code treats
                // a false result as the go-to-claims choice.
                var confirm = await _dialogService.DisplayConfirmPopupAsync(StringHelper.FormatString((content, IDialogService.DialogBodyText)),
                                                                            _localizationManager.GetValue("WellBeing_Reimbursement_Alert_Dismiss"),
                                                                            _localizationManager.GetValue("WellBeing_Reimbursement_Alert_GoToClaims_Button"), DialogIcon.Info);

                if (!confirm)
                {
                    LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - Amount Met Modal Go to Claims", "core_well-being-reimbursements_amount met-modal-go-to-claims-click");

                    // Opens claims filtered to well-being claims over the last 90 days. The dates
                    // are short date strings in the current culture, from today minus 90 days to
                    // today.
                    var navigationParameters = new ShellNavigationQueryParameters
                    {
                        {"ClaimsFilterOptions", new ClaimsFilterOptions
                        {
                            ClaimTypeFilter = ClaimsConstants.ClaimTypeFilter.Wellbeing,
                            ClaimsDateStartFilter = DateTime.Now.AddDays(-90).ToShortDateString(),
                            ClaimsDateEndFilter = DateTime.Now.ToShortDateString(),
                            DateOfServiceFilter= ClaimsConstants.DateOfServiceFilter.Past90Days
                        } }
                    };

                    await GoToAsync("ClaimsPage", navigationParameters);
                }
                else
                {
                    LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - Amount Met Modal Dismiss", "core_well-being-reimbursements_amount-met-modal-dismiss-click");
                }
            }
            else
            {
                LogAnalyticsEvent("Well-Being (Mobile) - Click - Request a Reimbursement", "core_well-being_request-a-reimbursement-click");

                // Passes the eligibility flag and a new list of the entries for every cached year,
                // not just the selected one.
                await GoToAsync("RequestReimbursementPage", new ShellNavigationQueryParameters
                    {
                        { "ReimbursementRequest", new ReimbursementRequestModel {IsEligibleForFinicalReimbursement =  _isEligibleForFinicalReimbursement, ReimbursementLimits = _reimbursementInfos.ToList()} }
                    });
            }
        }

        private Dictionary<string, string> GetHeapMetadataForSelectedPlanYear()
        {
            // A null entry or one not flagged as the current year is reported as "Previous Year".
            var planYearType = ReimbursementInfo?.isCurrentYear == true ? "Current Year" : "Previous Year";
            return new Dictionary<string, string>
            {
                { "key_WellBeingPlanYearType", planYearType }
            };
        }

        [RelayCommand]
        private async Task NavigateToLearnMore()
        {
            LogAnalyticsEvent("Well-Being (Mobile) - Click - Reimbursement Learn More", "core_well-being_reimbursement-learn-more-click");
            await GoToAsync("WellBeingReimbursementsPage", null);
        }

        [RelayCommand]
        private Task OnNavigateToContactUs()
        {
            return GoToAsync("ContactUsPage", null);
        }

        [RelayCommand]
        private async Task OnReload()
        {
            LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - Reload Information", "core_well-being-reimbursements_reload-information-click");
            // Brackets the fetch with IsLoading so the toggle fired by the reselected year does
            // not log analytics.
            IsLoading = true;
            await FetchWellbeingReimbursementAsync();
            IsLoading = false;
        }

        /// <summary>
        /// Logs an extra event only while the card is in the "not ready" state, then defers to the
        /// base navigation.
        /// </summary>
        protected override Task GoToContactUsPage()
        {
            if (ReimbursementNotReady)
            {
                LogAnalyticsEvent("Global (Mobile) - Click - Getting Account Ready Customer Care Center Link", "core_error_getting-account-ready-customer-care-center-link");
            }

            return base.GoToContactUsPage();
        }
    }
}
