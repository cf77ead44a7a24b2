/*
 * Backs the claims screen: it loads the family, fetches claims for a date range and claim type,
 * narrows them by enabled member filters, sorts them and shows at most 50, with a count label, a
 * filter badge count and vendor disclaimers. InitializeAsync runs FetchFamilyAsync, then
 * FilterClaims, which calls SetClaims and, while no member filters exist yet,
 * SetMemberFilterOptions. SetThirdPartyDental and SetPharmacyClaimsMessage run last because they
 * read the family and the HasPharmacyClaims flag that filtering sets. ApplyQueryAttributes takes
 * filter choices back from the filter page and clears IsInitialized so the next InitializeAsync
 * runs the whole flow again.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Configuration;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Storage;
using Bradadex.Common;
using Bradadex.Member.Mobile.Common.Extensions;
using Bradadex.Member.Mobile.Helpers;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Authentication;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.Services.Data.Abstractions;

namespace Bradadex.Member.Mobile.ViewModels;

public partial class ClaimsViewModel : ViewModelBase
{
    /// <summary>
    /// Upper bound on the rows copied into Claims; FilteredClaims keeps every match, so the badge
    /// and pharmacy check still see the full set.
    /// </summary>
    private const int MAX_CLAIMS_DISPLAYED = 50;
    /// <summary>
    /// Two-character prefix a plan's Bcat must start with to be tested against the numeric dental
    /// ranges in SetThirdPartyDental.
    /// </summary>
    private const string DENTAL_BCAT_IDENTIFIER_BEFORE_NUMBER = "DM";
    private readonly IBradenoAuthenticationService _authenticationService;
    private readonly IClaimService _claimService;
    private readonly IPreferences _preferencesService;
    private readonly ILauncher _launcher;
    private readonly IConfigService _configService;
    private const string CAREMARK_URL = "https://www.caremark.com/";

    public ClaimsViewModel(
        IBradenoAuthenticationService authenticationService,
        ICommunicationService communicationService,
        INavigationService navigationService,
        IFamilyService familyService,
        IClaimService claimService,
        IAnalyticsService analyticsService,
        ITestableLogger<ClaimsViewModel> logger,
        IPreferences _preferencesService,
        ILauncher launcher,
        IConfigService configService)
        : base(
              communicationService,
              logger,
              navigationService,
              familyService,
              analyticsService)
    {
        // The constructor parameter is named like the field, so the field must be reached through
        // this; a bare assignment would only write the parameter.
        _authenticationService = authenticationService;
        _claimService = claimService;
        this._preferencesService = _preferencesService;
        _launcher = launcher;
        _configService = configService;

        // All three collections start empty so that event wiring, Clear calls and LINQ over them
        // never meet null before the first load.
        Claims = new ObservableCollection<ClaimSummary>();
        UnfilteredClaims = new ObservableCollection<ClaimSummary>();
        FilteredClaims = new ObservableCollection<ClaimSummary>();
    }

    public override void OnViewDisappearing()
    {
        // Pairs with the subscription in OnViewAppearing so that repeated appearances do not stack
        // duplicate handlers.
        this.Claims.CollectionChanged -= this.HandleCollectionChanged;
    }

    private void HandleCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        // Re-raises change notification for the Claims property on every add, remove or clear, so
        // bindings that read the collection as a whole, not just its items, refresh.
        OnPropertyChanged("Claims");
    }

    [ObservableProperty]
    private LocalizedString _claimsCount;

    [ObservableProperty]
    private FormattedString? _thirdPartyDentalFormattedMessage;

    [ObservableProperty]
    private FormattedString? _pharmacyClaimsFormattedMessage;

    [ObservableProperty]
    private int _filterCount;

    [ObservableProperty]
    private bool _hasMoreClaimsThanMax;

    /// <summary>
    /// The NotifyPropertyChangedFor attributes keep the computed HasThirdPartyDentalClaims and
    /// HasDisclaimers bindings current, since those getters raise no events of their own.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasThirdPartyDentalClaims))]
    [NotifyPropertyChangedFor(nameof(HasDisclaimers))]
    private bool _hasDeltaDental;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasThirdPartyDentalClaims))]
    [NotifyPropertyChangedFor(nameof(HasDisclaimers))]
    private bool _hasLibertyDental;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(HasDisclaimers))]
    private bool _hasPharmacyClaims;

    [ObservableProperty]
    private ObservableCollection<ClaimSummary> _claims;

    [ObservableProperty]
    private ObservableCollection<ClaimSummary> _unfilteredClaims;

    [ObservableProperty]
    private ClaimsFilterOptions? _filterOptions;

    [ObservableProperty]
    private ObservableCollection<ClaimSummary> _filteredClaims;

    public bool HasThirdPartyDentalClaims => HasDeltaDental || HasLibertyDental;
    public bool HasDisclaimers => HasDeltaDental || HasLibertyDental || HasPharmacyClaims;

    #region Property Changed

    protected override void OnPropertyChanged(PropertyChangedEventArgs e)
    {
        base.OnPropertyChanged(e);

        // The filter command's CanExecute reads IsInitialized, so the button is re-evaluated
        // whenever that flag flips, including when ApplyQueryAttributes resets it.
        if (e.PropertyName == nameof(IsInitialized))
        {
            this.FilterClaimsCommand.NotifyCanExecuteChanged();
        }
    }

    #endregion

    #region View Lifecycle

    public override void OnViewAppearing()
    {
        // Subscribed here, not in the constructor, so the handler is attached only while the page
        // is on screen.
        this.Claims.CollectionChanged += this.HandleCollectionChanged;

        base.OnViewAppearing();

        if (!this.IsInitialized)
        {
            // Shows the spinner before InitializeAsync runs; its finally block always clears it
            // again, even after an early return or an exception.
            this.IsLoading = true;
        }
    }
    protected override void LogPageViewAnalyticsEvent()
    {
        this.LogAnalyticsEvent(
            "Claims (Mobile) - View - Claims Page View",
            "core_claims_view");
    }

    public override async Task InitializeAsync()
    {
        try
        {
            // Prevents refetching on each reappearance; ApplyQueryAttributes clears IsInitialized
            // when new filter options arrive so this guard lets the reload through.
            if (this.IsInitialized)
            {
                return;
            }

            // The family must be loaded before filtering, because SetMemberFilterOptions builds
            // its member list from Family.
            await this.FetchFamilyAsync(false);

            if (this.FilterOptions != null)
            {
                await this.FilterClaims(this.FilterOptions);
            }
            else
            {
                // Default first-load filter of the last 90 days, all claim types. The dates are
                // written as current-culture short date strings and read back with
                // DateTime.TryParse in the same culture in FilterClaims.
                this.FilterOptions = new ClaimsFilterOptions
                {
                    ClaimsDateEndFilter = DateTime.Now.ToShortDateString(),
                    ClaimsDateStartFilter = DateTime.Now.AddDays(-90).ToShortDateString(),
                    ClaimTypeFilter = ClaimsConstants.ClaimTypeFilter.AllTypes,
                    DateOfServiceFilter = ClaimsConstants.DateOfServiceFilter.Past90Days
                };

                await this.FilterClaims(this.FilterOptions);
            }

            // Runs after filtering because SetPharmacyClaimsMessage depends on HasPharmacyClaims,
            // which FilterClaims sets from the filtered claims.
            this.SetThirdPartyDental();
            this.SetPharmacyClaimsMessage();
        }
        finally
        {
            this.IsLoading = false;
        }
    }

    /// <inheritdoc />
    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        if (query.TryGetValue("ClaimsFilterOptions", out object receivedFilter))
        {
            // Only a different options instance triggers a reload; receiving the same instance
            // back leaves the loaded state untouched.
            if (receivedFilter is ClaimsFilterOptions options && this.FilterOptions != options)
            {
                this.FilterOptions = options;
                this.IsInitialized = false;
            }
        }
    }

    private void SetPharmacyClaimsMessage()
    {
        // When there are no pharmacy claims the existing message is left as it is; HasDisclaimers
        // is what hides it.
        if (this.HasPharmacyClaims == true)
        {
            PharmacyClaimsFormattedMessage ??= new();
            // Clearing before adding keeps repeated calls from appending the same spans again.
            PharmacyClaimsFormattedMessage.Spans.Clear();

            PharmacyClaimsFormattedMessage.Spans.Add(new LocalizedSpan
            {
                LocalizedText = new LocalizedString("Claims_PharmacyDetails_Caremark"),
                Style = ResourcesHelper.GetValue<Style>("BodyText-GenericDialog_Span")
            });

            LocalizedSpan thirdPartyLinkSpan = new()
            {
                LocalizedText = new LocalizedString("Claims_PharmacyDetails_CaremarkLink"),
                Style = ResourcesHelper.GetValue<Style>("HyperlinkStyle-Span-14-Font-No-Wrap")
            };
            // The tap sends "Caremark" to OpenHyperLink, which matches it case-insensitively to
            // choose the pharmacy branch.
            thirdPartyLinkSpan.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = this.OpenHyperLinkCommand,
                CommandParameter = "Caremark"
            });
            PharmacyClaimsFormattedMessage?.Spans.Add(thirdPartyLinkSpan);
        };
    }
    private void SetThirdPartyDental()
    {
        if (this.Family != null && this.Family.MemberId != null)
        {
            string? accessCode = this._preferencesService.Get("AccessCode", string.Empty);
            // The access code is read from preferences and tested case-insensitively for
            // "medicare"; a missing value falls back to an empty string and yields false.
            var isMedicare = accessCode.ToLower(CultureInfo.InvariantCulture).Contains("medicare", StringComparison.Ordinal);
            this.HasDeltaDental = this.Family.HasDeltaDentalPlan.GetValueOrDefault();
            this.HasLibertyDental = this.Family.Plans?.Any(plan =>
            {
                // Parses everything after the first two characters of Bcat; the number is only
                // meaningful when parsing succeeds, which the condition below also requires.
                var parsed = int.TryParse(plan?.Bcat?.Substring(2), out var number);

                // A plan counts when its Bcat has a numeric suffix and either starts with the
                // dental prefix with a number from 21 to 33 or exactly 9, or the access code is
                // Medicare, the group number differs from the excluded one and the Bcat is not one
                // of the three excluded codes. Example: "DM25" gives prefix "DM" and 25, so it
                // matches; "DM40" does not unless the Medicare branch holds.
                return plan != null &&
                    plan.Bcat != null &&
                    parsed &&
                    plan.Bcat.Length > 2 &&
                     ((plan.Bcat.Substring(0, 2).Equals(DENTAL_BCAT_IDENTIFIER_BEFORE_NUMBER, StringComparison.Ordinal) &&  //Check to see if this is a dental plan
                        (number >= 21 && number <= 33 || number == 9)) ||         // Is this dental plan part of the Liberty Dental Plan network
                        (isMedicare && this.Family.GroupNumber != "490643" && plan.Bcat != "M022" && plan.Bcat != "M023" && plan.Bcat != "M024"));
            }) == true;

            // The message object is created only when a dental vendor applies; if neither applies,
            // an existing message is just emptied below.
            if (this.HasThirdPartyDentalClaims && this.ThirdPartyDentalFormattedMessage == null)
            {
                this.ThirdPartyDentalFormattedMessage = new FormattedString();
            }

            this.ThirdPartyDentalFormattedMessage?.Spans.Clear();
            // The Delta flag wins over Liberty, matching the order OpenHyperLink tests the same
            // flags in, so the shown text and the tap action agree.
            if (this.HasDeltaDental)
            {
                this.ThirdPartyDentalFormattedMessage?.Spans.Add(new LocalizedSpan
                {
                    LocalizedText = new LocalizedString("Claims_ThirdPartyDental_Delta"),
                    Style = ResourcesHelper.GetValue<Style>("BodyText-GenericDialog_Span")
                });
                this.ThirdPartyDentalFormattedMessage?.Spans.Add(new LocalizedSpan
                {
                    LocalizedText = new LocalizedString("Claims_ThirdPartyDental_DeltaLink"),
                    Style = ResourcesHelper.GetValue<Style>("HyperlinkStyle-Span-14-Font-No-Wrap")
                });
            }
            else if (this.HasLibertyDental)
            {
                this.ThirdPartyDentalFormattedMessage?.Spans.Add(new LocalizedSpan
                {
                    LocalizedText = new LocalizedString("Claims_ThirdPartyDental_Liberty"),
                    Style = ResourcesHelper.GetValue<Style>("BodyText-GenericDialog_Span")
                });
                this.ThirdPartyDentalFormattedMessage?.Spans.Add(new Span
                {
                    Text = "1-866-544-5163.",
                    Style = ResourcesHelper.GetValue<Style>("HyperlinkStyle-Span-14-Font-No-Wrap")
                });
            }

            // Both branches add exactly two spans with the link second; the gesture goes on that
            // second span only, so plain text is not tappable.
            if (this.ThirdPartyDentalFormattedMessage?.Spans.Count == 2 && this.ThirdPartyDentalFormattedMessage?.Spans[1] is {} span)
            {
                span.GestureRecognizers.Add(new TapGestureRecognizer
                {
                    Command = this.OpenHyperLinkCommand,
                    CommandParameter = "ThirdPartyDental"
                });
            }
        }
    }

    #endregion

    [RelayCommand]
    private async Task ViewClaimAsync(ClaimSummary claim)
    {
        // Only processed claims open the detail page; taps on pended claims do nothing, not even
        // logging.
        if (claim.IsProcessed)
        {
            LogAnalyticsEvent(
                "Claims (Mobile) - Click - Claim",
                "core_claims_claim");

            await GoToAsync(
                "ClaimDetailPage",
                new Dictionary<string, object> {
                    { "ClaimDetailSelectedClaim", claim } 
                });
        }
    }

    /// <summary>
    /// CanExecute is tied to IsInitialized, so the filter page cannot open while options are still
    /// being built by the first load.
    /// </summary>
    [RelayCommand(CanExecute = nameof(IsInitialized))]
    private Task OnFilterClaims()
    {
        LogAnalyticsEvent(
            "Claims (Mobile) - Click - Filter Sort Button",
            "core_claims_filter-sort-button");

        // Hands the current options object to the filter page, which returns it under the same key
        // that ApplyQueryAttributes reads.
        return GoToAsync(
                    "ClaimsFilterPage",
                    new ShellNavigationQueryParameters
                    {
                        {
                            "ClaimsFilterOptions",
                            this.FilterOptions ?? new ClaimsFilterOptions()
                        }
                    });
    }

    [RelayCommand]
    private void ToolTipExpanded()
    {
        LogAnalyticsEvent(
            "Claims (Mobile) - Click - Provider Hidden",
            "core_claims_provider-hidden");
    }

    [RelayCommand]
    private void ToolTipCollapsed()
    {
        LogAnalyticsEvent(
            "Claims (Mobile) - Click - Provider Hidden Close",
            "core_claims_provider-hidden-close");
    }

    [RelayCommand]
    private async Task OpenHyperLink (string param)
    {
        // Keys are matched case-insensitively; any other parameter value does nothing.
        if (String.Equals("ThirdPartyDental", param, StringComparison.OrdinalIgnoreCase))
        {
            // Uses the same precedence as SetThirdPartyDental: the website opens when both dental
            // flags are set, and the phone call happens only for Liberty alone.
            if (HasDeltaDental)
            {
                await this._launcher.OpenAsync("https://www.deltadental.com");
                this.LogIdCardsThirdPartyLinkHeapEvent("Delta Dental");
            }
            else if (HasLibertyDental)
            {
                this.CommunicationService.MakePhoneCall("1-866-544-5163");
                this.LogIdCardsThirdPartyLinkHeapEvent("Liberty Dental");
            }
        }
        else if (String.Equals("Caremark", param, StringComparison.OrdinalIgnoreCase))
        {
            await this._launcher.OpenAsync(CAREMARK_URL);
            this.LogAnalyticsEvent(
                "Claims (Mobile) - Click - Pharmacy Vendor Link",
                "core_claims_pharmacy-vendor-link");
        }
    }

    /// <summary>
    /// Logs the dental vendor click, recording which vendor was tapped as an extra analytics
    /// property.
    /// </summary>
    public void LogIdCardsThirdPartyLinkHeapEvent(string dentalType)
    {
        this.LogAnalyticsEvent(
           "Claims (Mobile) - Click - Dental Vendor Link",
           "core_claims_dental-vendor-link",
           new Dictionary<string, string>
           {
                { "key_IDCardsThirdPartyType", dentalType }
           });
    }

    private async Task FilterClaims(ClaimsFilterOptions options)
    {
        // Cleared first so stale rows vanish at once, and stay gone if the method returns early
        // below.
        Claims.Clear();
        FilterOptions = options;

        if (this.FilterOptions.ClaimTypeFilter == null)
        {
            this.FilterOptions.ClaimTypeFilter = ClaimsConstants.ClaimTypeFilter.AllTypes;
        }

        DateTime startDate;
        DateTime endDate;

        // Holds the previous calendar year, not the current one: if the current year is Y,
        // PastPlanYear covers January 1 to December 31 of Y−1.
        var currentYear = DateTime.Now.Year - 1;
        var startOfYearDate = new DateTime(currentYear, 1, 1);
        var endOfYearDate = new DateTime(currentYear, 12, 31);
        if (this.FilterOptions.DateOfServiceFilter == ClaimsConstants.DateOfServiceFilter.PastPlanYear)
        {
            startDate = startOfYearDate;
            endDate = endOfYearDate;
        }
        else
        {
            // Custom and relative ranges come from stored strings; if a string does not parse,
            // TryParse leaves the date at DateTime.MinValue.
            DateTime.TryParse(this.FilterOptions?.ClaimsDateStartFilter, out startDate);
            DateTime.TryParse(this.FilterOptions?.ClaimsDateEndFilter, out endDate);
        }

        // Pended claims are always requested; member filtering and sorting happen locally on
        // UnfilteredClaims afterward.
        await this.SetClaims(startDate, endDate, this.FilterOptions!.ClaimTypeFilter.Value, true);

        var memberIds = this.FilterOptions?.MemberFilters?.Where(m => m.EnableFilter).Select(m => m.MemberID);

        // With no member filter list, the method stops here, so Claims stays empty and the badge,
        // count text and pharmacy flag keep their old values.
        if (memberIds == null)
        {
            return;
        }

        // An empty set of enabled member IDs means no member narrowing, so every fetched claim
        // passes.
        IEnumerable<ClaimSummary> filteredClaims = this.UnfilteredClaims.Where(c => !memberIds.IsAny() || memberIds.Contains(c.MemberId));

        switch (this.FilterOptions?.FilterSortBy)
        {
            // Provider sort is alphabetical, with newest date and then highest claim ID breaking
            // ties; the default branch also covers a null sort choice.
            case ClaimsConstants.SortByFilter.Provider:
                this.FilteredClaims = new ObservableCollection<ClaimSummary>(filteredClaims
                                    .OrderBy(c => c.ProviderName)
                                    .ThenByDescending(c => c.DateOfClaim)
                                    .ThenByDescending(c => c.ClaimId));
                break;
            case ClaimsConstants.SortByFilter.ServiceDateOldest:
                this.FilteredClaims = new ObservableCollection<ClaimSummary>(filteredClaims
                                    .OrderBy(c => c.DateOfClaim)
                                    .ThenBy(c => c.ClaimId));
                break;
            default:
                this.FilteredClaims = new ObservableCollection<ClaimSummary>(filteredClaims
                                    .OrderByDescending(c => c.DateOfClaim)
                                    .ThenByDescending(c => c.ClaimId));
                break;
        }

        // Example: 73 matching claims set this to true, and only the first 50 in sort order are
        // copied into Claims.
        this.HasMoreClaimsThanMax = this.FilteredClaims.Count > MAX_CLAIMS_DISPLAYED;

        this.Claims.Clear();
        foreach (var claim in this.FilteredClaims.Take(MAX_CLAIMS_DISPLAYED))
        {
            this.Claims.Add(claim);
        }

        // Checked against all filtered claims, so a pharmacy claim past the 50 shown still turns
        // on the disclaimer.
        this.HasPharmacyClaims = this.FilteredClaims.Any(c => c.IsCVS);
        this.CountFilters();
        this.SetClaimsCountText();
    }

    private void CountFilters()
    {
        // Starts at 1 for the claim status filter, then adds one for a claim type filter and one
        // if any enabled member is not the logged-in user. Example: claim type on plus one
        // dependent enabled gives 3.
        this.FilterCount = 1; //ClaimStatus filter '1' always on by default

        if (this.FilterOptions != null)
        {
            //ClaimType Filters
            this.FilterCount += this.FilterOptions.FilterByClaimType == true ? 1 : 0;

            //Member Filters       
            this.FilterCount += this.FilterOptions.MemberFilters?.IsAny(m => m.EnableFilter && m.MemberID != _authenticationService!.CurrentlyLoggedInUser!.MemberId) == true ? 1 : 0;
        }
    }

    /// <summary>
    /// Replaces UnfilteredClaims with the service result, treating a null result as no claims.
    /// </summary>
    private async Task SetClaims(DateTime startDate, DateTime endDate, ClaimsConstants.ClaimTypeFilter claimType, bool includePendedClaims)
    {
        this.UnfilteredClaims.Clear();
        var unfilteredClaims = await _claimService.GetClaims(startDate, endDate, claimType, includePendedClaims);

        IEnumerable<ClaimSummary> claims = unfilteredClaims ?? new List<ClaimSummary>();

        UnfilteredClaims.AddRange(claims.Select(claimSummary =>
        {
            // Only Claim instances get the "Not available" provider name replaced by an empty
            // string, so sorting and display treat it as blank.
            if (claimSummary is Claim claim && claimSummary.ProviderName == "Not available")
            {
                claim.ProviderName = String.Empty;
            }

            return claimSummary;
        }));

        // Member filters are built only while IsAny reports none, so choices the user made on the
        // filter page survive later reloads.
        if (this.FilterOptions?.MemberFilters.IsAny() == false)
        {
            this.SetMemberFilterOptions();
        }
    }

    private void SetMemberFilterOptions()
    {
        if (this.Family?.FilteredFamilyMembers != null)
        {
            List<Models.Member>? filteredFamilyMembers = new(this.Family.FilteredFamilyMembers);

            var chpPostLoginFFMFeatureEnabled = _configService.GetFeatureValue("CHPPostLogin");

            // With the CHPPostLogin feature on and IsCHPHOH true, the list keeps only dependents
            // that are active or termed.
            if (Family.IsCHPHOH && chpPostLoginFFMFeatureEnabled)
            {
                filteredFamilyMembers = filteredFamilyMembers.Where(m => m.IsDependent.GetValueOrDefault() && m.IsActiveOrTermed).ToList();
            }

            //Sort filteredFamilyMembers by adding the sort logic using the MemberId, ensuring they are ordered in ascending order.
            filteredFamilyMembers = filteredFamilyMembers.OrderBy(x => int.Parse(x.MemberId?.Substring(x.MemberId.Length - 2) ?? "")).ToList();

            // The family record itself is added as a member only when IsCHPHOH is false.
            if (Family.IsCHPHOH.Equals(false))
            {
                filteredFamilyMembers.Add(this.Family.ToMember());
            }

            // Groups display names by member ID; an ID whose entries carry more than one distinct
            // name is skipped below, so ambiguous duplicates produce no filter.
            ILookup<string?, string>? filteredFamilyMembersGroupedByMemberId = filteredFamilyMembers?.ToLookup(c => c.MemberId, c => c.FirstName + " " + c.LastName);

            var memberIdsOnClaims = this.UnfilteredClaims?.Select(c => c.MemberId).Distinct();

            List<MemberFilterItem> memberFilters = new();

            if (memberIdsOnClaims != null && filteredFamilyMembersGroupedByMemberId != null)
            {
                foreach (var familyMember in filteredFamilyMembersGroupedByMemberId)
                {
                    if (familyMember.Distinct().Count() <= 1)
                    {
                        bool isLoggedInMember = familyMember.Key == _authenticationService.CurrentlyLoggedInUser?.MemberId ? true : false;
                        var isFamilyPrimaryDependent = Family.PrimaryDependent?.MemberId?.Equals(familyMember.Key, StringComparison.OrdinalIgnoreCase) ?? false;

                        memberFilters.Add(new MemberFilterItem
                        {
                            Name = familyMember.First(),
                            MemberID = familyMember.Key,
                            IsLoggedInUser = isLoggedInMember,
                            EnableFilter = isLoggedInMember || memberIdsOnClaims.Contains(familyMember.Key) || (chpPostLoginFFMFeatureEnabled && Family.IsCHPHOH && isFamilyPrimaryDependent)
                        });
                    }
                }
            }

            if (this.FilterOptions != null)
            {
                // Final order is by MemberID as a string, which replaces the numeric suffix order
                // used while building the list.
                this.FilterOptions.MemberFilters = memberFilters.OrderBy(x => x.MemberID);
            }
        }
    }

    private void SetClaimsCountText()
    {
        // Counts only the displayed rows, so 73 matches show the plural text with 50; zero shows
        // nothing.
        ClaimsCount = Claims.Count switch
        {
            0 => LocalizedString.Empty,
            1 => new LocalizedString("Claims_OneClaimDisplayed"),
            _ => new LocalizedString("Claims_NumberOfClaimsDisplayed", Claims.Count)
        };
    }
}
