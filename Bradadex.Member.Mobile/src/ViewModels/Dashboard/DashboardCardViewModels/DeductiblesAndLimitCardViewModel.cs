/*
 * Fills the Home tab's deductibles-and-limits card. InitializeAsync asks the deductibles service
 * for dashboard data and keeps only the current-plan-year entries that have coverage. It replaces
 * the bound list and sets the empty-state flag from what is left. A null result or an exception
 * turns on the error state and returns false; the loading flag is cleared on every path. Two
 * commands toggle the tooltip and log an analytics event before navigating to the full deductibles
 * page.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data.Abstractions;

namespace Bradadex.Member.Mobile.ViewModels.Dashboard.DashboardCardViewModels
{
    /// <summary>
    /// ViewModel for the Deductibles and Limits card on the Home tab: the current plan year's
    /// deductible and out-of-pocket accumulators of the member's plans.
    /// </summary>
    public partial class DeductiblesAndLimitCardViewModel : ViewModelBase, IDashboardCardViewModel
    {
        /// <summary>
        /// Replaced with a new collection on each successful load rather than edited in place, so
        /// the view rebinds to the whole list at once.
        /// </summary>
        [ObservableProperty]
        private ObservableCollection<DeductiblesAndLimitsResponse> _deductiblesAndLimits = [];

        [ObservableProperty]
        private bool _isToolTipVisible;

        /// <summary>
        /// Set only after a successful load, so a failed load leaves the value from the previous
        /// load in place.
        /// </summary>
        [ObservableProperty]
        private bool _hasNoDeductibles;

        private readonly IDeductiblesAndLimitsService _deductiblesAndLimitsService;

        public DeductiblesAndLimitCardViewModel(
            ICommunicationService communicationService,
            ITestableLogger<DeductiblesAndLimitCardViewModel> logger,
            INavigationService navigationService,
            IFamilyService familyService,
            IDeductiblesAndLimitsService deductiblesAndLimitsService,
            IAnalyticsService analyticsService)
            : base(communicationService, logger, navigationService, familyService, analyticsService)
        {
            _deductiblesAndLimitsService = deductiblesAndLimitsService;
        }

        /// <summary>
        /// Loads the plans of the current plan year; a failed load shows the card's error state.
        /// </summary>
        public override async Task<bool> InitializeAsync()
        {
            try
            {
                IsLoading = true;
                // Cleared before each attempt, so a successful reload removes an error left by an
                // earlier failure.
                ShowApiError = false;
                var result = await _deductiblesAndLimitsService.GetDeductiblesLimitsDashboardAsync();
                // A null response counts as a failure; the finally block still clears IsLoading
                // after this early return.
                if (result is null)
                {
                    ShowApiError = true;
                    return false;
                }

                // The nullable tests keep unknown values: an entry with IsCurrentPlanYear null and
                // NoCoverage null is kept, one with IsCurrentPlanYear false or NoCoverage true is
                // dropped. A null list becomes an empty collection, so HasNoDeductibles turns
                // true.
                DeductiblesAndLimits = new ObservableCollection<DeductiblesAndLimitsResponse>(
                    result.DeductiblesAndLimits?.Where(d => d.IsCurrentPlanYear != false && d.NoCoverage != true) ?? []);
                HasNoDeductibles = DeductiblesAndLimits.Count == 0;
                return true;
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed; callers see only the false return and
                // ShowApiError.
                LogError(ex.Message, ex);
                ShowApiError = true;
                return false;
            }
            finally
            {
                IsLoading = false;
            }
        }

        [RelayCommand]
        private void ToggleToolTip() => IsToolTipVisible = !IsToolTipVisible;

        [RelayCommand]
        private Task ViewAll()
        {
            LogAnalyticsEvent("Home (Mobile) - Click - Deductibles and Limits View All Link", "core_home_deductibles-limits_view-all-link");
            return GoToAsync("DeductibleAndLimitsPage");
        }
    }
}
