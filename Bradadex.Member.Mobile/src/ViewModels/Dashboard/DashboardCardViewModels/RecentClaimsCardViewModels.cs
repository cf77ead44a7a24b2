/*
 * Drives a dashboard card that shows the newest claim from the last 90 days, either for the
 * logged-in member or, for a family flagged IsCHPHOH, for its primary dependent. InitializeAsync
 * loads base and family data together, then FetchClaimsAsync queries the claim service with
 * ClaimTypeFilter. It picks one claim by the type derived from PlanType and by member id, and sets
 * the bound properties on the main thread. The ClaimDetails command logs an analytics event chosen
 * by filter or PlanType, then navigates with the displayed claim. FetchClaimsAsync reads PlanType
 * and ClaimTypeFilter, so set both before initializing.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Authentication;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Bradadex.Member.Mobile.ViewModels.Dashboard.DashboardCardViewModels
{
    public partial class RecentClaimsCardViewModel : ViewModelBase, IDashboardCardViewModel
    {
        /// <summary>
        /// Passed to the claim service as the query filter; the Wellbeing value also changes
        /// analytics and leaves DisplayClaimType untouched.
        /// </summary>
        public ClaimsConstants.ClaimTypeFilter ClaimTypeFilter { get; set; }

        /// <summary>
        /// Set to true only when no claim matched the type and member.
        /// </summary>
        [ObservableProperty]
        private bool _showEmptyViewClaims;

        [ObservableProperty]
        private string _claimsText;

        [ObservableProperty]
        private IEnumerable<ClaimSummary> _claimsForPast90Days;

        [ObservableProperty]
        private ClaimSummary _claimForDisplay;

        [ObservableProperty]
        private string _planType;

        [ObservableProperty]
        private LocalizedString _displayClaimType;

        private readonly IClaimService _claimService;
        private readonly IBradenoAuthenticationService _authService;
        private readonly IMainThreadService _mainThread;
        private readonly ITestableLogger<RecentClaimsCardViewModel> _logger;

        private bool isWellBeingClaim =>
            this.ClaimTypeFilter == ClaimsConstants.ClaimTypeFilter.Wellbeing;

        public RecentClaimsCardViewModel(
            IBradenoAuthenticationService authService,
            ICommunicationService communicationService,
            INavigationService navigationService,
            IClaimService claimService,
            IMainThreadService mainThread,
            ITestableLogger<RecentClaimsCardViewModel> logger,
            IFamilyService familyService,
            IAnalyticsService analyticsService)
            : base(
                communicationService: communicationService,
                logger: logger,
                navigationService: navigationService,
                familyService: familyService,
                analyticsService: analyticsService)
        {
            _claimService = claimService;
            _authService = authService;
            _mainThread = mainThread;
            _logger = logger;
            // Set here as well, so the card shows as loading before InitializeAsync starts.
            IsLoading = true;
        }

        public override async Task<bool> InitializeAsync()
        {
            IsLoading = true;
            try
            {
                // The base and family loads run concurrently, then claims load once Family is set.
                // If any one throws, the await rethrows the first exception and the catch below
                // returns false.
                await Task.WhenAll(
                        base.InitializeAsync(),
                        FetchFamilyAsync()
                );
                // Runs after the concurrent loads because it reads Family to choose which member
                // id to match.
                await FetchClaimsAsync();
                return true;
            }
            catch (Exception e)
            {
                _logger.LogError(e, e.Message);
                return false;
            }
            finally
            {
                // Cleared on both success and failure, so the card never stays in the loading
                // state.
                IsLoading = false;
            }
        }

        [RelayCommand]
        private async Task ClaimDetails()
        {
            // With no claim shown, the command does nothing: no analytics and no navigation.
            if (ClaimForDisplay is not null)
            {
                if (isWellBeingClaim)
                {
                    // Analytics
                    LogAnalyticsEvent(" Well-Being (Mobile) - Click - Claim Detail", "core_well-being_claim-detail-click");
                }
                else
                {
                    // Analytics
                    switch (PlanType)
                    {
                        // Vision logs no event but still navigates below.
                        case "Vision":
                            break;

                        case "Medical":
                            LogAnalyticsEvent("Medical (Mobile) - Click - Recent Medical Claims Arrow Button", "core_medical_recent-medical-claims_arrow-button");
                            break;

                        case "Pharmacy":
                            LogAnalyticsEvent("Pharmacy (Mobile) - Click - Recent Pharmacy Claims Arrow Button", "core_pharmacy_recent-pharmacy-claims_arrow-button");
                            break;

                        case "Dental":
                            LogAnalyticsEvent("Dental (Mobile) - Click - Recent Dental Claims Arrow Button", "core_dental_recent-dental-claims_arrow-button");
                            break;

                        default:
                            LogAnalyticsEvent("Home (Mobile) - Click - Recent Claims Arrow Button", "core_home_recent-claims_arrow-button");
                            break;
                    }
                }

                // The claim object itself goes to the detail page under this key, including any
                // DisplayClaimId cleared during fetch.
                await GoToAsync("ClaimDetailPage", new Dictionary<string, object>() { { "ClaimDetailSelectedClaim", this.ClaimForDisplay } });
            }
        }

        public async Task FetchClaimsAsync()
        {
            var last90DaysClaims = await _claimService.GetClaims(DateTime.Today.AddDays(-90), DateTime.Today, this.ClaimTypeFilter);
            // A null result becomes an empty array, so the query below yields null and the empty
            // view shows.
            ClaimsForPast90Days = last90DaysClaims ?? Array.Empty<ClaimSummary>();

            // A null Family counts as not IsCHPHOH and uses the logged-in user's id. With IsCHPHOH
            // but no PrimaryDependent, memberId is null and matches only claims whose MemberId is
            // null.
            var isCHPHOH = Family?.IsCHPHOH ?? false;
            var memberId = isCHPHOH ? Family?.PrimaryDependent?.MemberId : _authService.CurrentlyLoggedInUser.MemberId;

            var claimType = SetClaimType();

            // Newest date wins and ClaimId breaks ties. For example, two claims dated the same day
            // with ids 40 and 41 give claim 41.
            var claimForDisplay = ClaimsForPast90Days.Where(x => x.ClaimType == claimType && x.MemberId == memberId)
                                                      .OrderByDescending(x => x.DateOfClaim)
                                                      .ThenByDescending(x => x.ClaimId)
                                                      .FirstOrDefault();

            // Selection happens on the calling thread; only the bound property changes are
            // marshalled to the main thread.
            _mainThread.BeginInvokeOnMainThread(() =>
            {
                if (claimForDisplay != null)
                {
                    // This edits the shared ClaimSummary instance, which is also an element of
                    // ClaimsForPast90Days.
                    if (claimForDisplay.IsDependentOver12)
                    {
                        claimForDisplay.DisplayClaimId = string.Empty;
                    }

                    ClaimForDisplay = claimForDisplay;

                    // For wellbeing cards DisplayClaimType keeps whatever value it already had.
                    if (!isWellBeingClaim)
                    {
                        DisplayClaimType = ClaimForDisplay.DisplayClaimType;
                    }

                    ShowEmptyViewClaims = false;
                }
                else
                {
                    // Only the flag changes here; ClaimForDisplay is not reset.
                    ShowEmptyViewClaims = true;
                }
            });
        }

        /// <summary>
        /// Maps PlanType to the ClaimType string matched in FetchClaimsAsync. Vision, null or any
        /// other value falls back to "Medical", so a "Vision" card selects medical claims.
        /// </summary>
        private string SetClaimType()
        {
            switch (PlanType)
            {
                case "Medical":
                    return "Medical";

                case "Pharmacy":
                    return "Pharmacy";

                case "Dental":
                    return "Dental";

                default:
                    return "Medical";
            }
        }
    }
}
