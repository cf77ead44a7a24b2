/*
 * Shows the member's deductible and out-of-pocket accumulators. LoadData fetches the family,
 * optionally forcing a refresh, and caches every accumulator. It then derives the plan-year,
 * plan-type and network choices from that data, selects the first of each, and runs ApplyFilter.
 * ApplyFilter splits the matching rows into the deductible list and the out-of-pocket list and
 * sets the other-limits and dental-coverage flags. Selection changes re-filter only through the
 * three commands the view invokes, not through property hooks.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.DeductiblesAndLimits;
using Bradadex.Member.Mobile.Models.MemberPortal;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data.Abstractions;

namespace Bradadex.Member.Mobile.ViewModels;

/// <summary>
/// Deductibles and out-of-pocket limits of the member's plans, filtered by plan year, plan type and network.
/// </summary>
public partial class DeductibleAndLimitsViewModel : ViewModelBase
{
    private readonly IDeductiblesAndLimitsService _deductiblesAndLimitsService;
    /// <summary>
    /// Unfiltered cache that ApplyFilter reads on every selection change.
    /// </summary>
    private List<Deductible> _all = [];

    [ObservableProperty] private ObservableCollection<PlanYear> _planYears = [];
    [ObservableProperty] private PlanYear _selectedPlanYear;
    [ObservableProperty] private ObservableCollection<PlanType> _planTypes = [];
    [ObservableProperty] private PlanType _selectedPlanType;
    [ObservableProperty] private ObservableCollection<NetworkStatus> _networkStatuses = [];
    [ObservableProperty] private NetworkStatus _selectedNetworkStatus;
    [ObservableProperty] private ObservableCollection<Deductible> _deductiblesAndLimits = [];
    [ObservableProperty] private ObservableCollection<Deductible> _outOfPocketItems = [];
    [ObservableProperty] private bool _hasOtherLimitsItems;
    [ObservableProperty] private bool _has3rdPartyDentalCoverage;
    [ObservableProperty] private bool _has3rdPartyCoverageDeltaDental;
    [ObservableProperty] private bool _hasError;
    [ObservableProperty] private Task<StackStatus> _selectedPerson;

    public DeductibleAndLimitsViewModel(ICommunicationService communicationService, ITestableLogger<DeductibleAndLimitsViewModel> logger,
        INavigationService navigationService, IFamilyService familyService, IAnalyticsService analyticsService,
        IDeductiblesAndLimitsService deductiblesAndLimitsService) : base(communicationService, logger, navigationService, familyService, analyticsService)
    {
        _deductiblesAndLimitsService = deductiblesAndLimitsService;
    }

    /// <summary>
    /// Runs the generated load command with forceRefresh false.
    /// </summary>
    public override Task InitializeAsync() => LoadDataCommand.ExecuteAsync(false);

    [RelayCommand]
    private async Task LoadData(bool forceRefresh)
    {
        IsLoading = true;
        try
        {
            // A failure here also lands in the catch, which empties the cache and leaves every
            // choice list empty.
            await FetchFamilyAsync(forceRefresh);
            _all = await _deductiblesAndLimitsService.GetDeductiblesAndLimitsAsync() ?? [];
            // Cleared on success, so a forced reload after an error hides the error state.
            HasError = false;
        }
        catch (Exception e)
        {
            LogError("Could not load deductibles and limits", e);
            _all = [];
            HasError = true;
        }

        // Current year sorts first, because true orders above false when sorted descending.
        PlanYears = new ObservableCollection<PlanYear>(_all.Select(d => d.IsCurrentPlanYear).Distinct().OrderByDescending(x => x)
            .Select(current => new PlanYear
            {
                IsCurrentPlanYear = current,
                DisplayText = new LocalizedString(current ? "Deductibles_Limits_CurrentYearDisplay" : "Deductibles_Limits_PastYearDisplay")
            }));
        SelectedPlanYear = PlanYears.FirstOrDefault();
        // Names are deduplicated in first-appearance order, and each name is matched to the
        // family's PlanType with that name. An unmatched name gets a new PlanType holding only the
        // name, and rows with empty plan types are left out.
        PlanTypes = new ObservableCollection<PlanType>(_all.Where(d => !string.IsNullOrEmpty(d.PlanType)).Select(d => d.PlanType).Distinct()
            .Select(name => Family?.PlanTypes.FirstOrDefault(p => p.Name == name) ?? new PlanType { Name = name }));
        SelectedPlanType = PlanTypes.FirstOrDefault();
        // "In-Network" is put first and the other statuses keep their order, because OrderBy is
        // stable. For example, Out-of-Network then In-Network becomes In-Network then
        // Out-of-Network.
        NetworkStatuses = new ObservableCollection<NetworkStatus>(_all.Where(d => !string.IsNullOrEmpty(d.NetworkStatus)).Select(d => d.NetworkStatus).Distinct()
            .OrderBy(s => s == "In-Network" ? 0 : 1).Select(s => new NetworkStatus { Status = s }));
        SelectedNetworkStatus = NetworkStatuses.FirstOrDefault();
        // Runs once, after all three selections are set, so the first view shows the defaults
        // combined.
        ApplyFilter();
        IsLoading = false;
    }

    [RelayCommand]
    private void SelectedPlanYearChanged() => ApplyFilter();

    [RelayCommand]
    private void SelectedPlanTypeChanged() => ApplyFilter();

    [RelayCommand]
    private void SelectedNetworkStatusChanged() => ApplyFilter();

    /// <summary>
    /// Shows the accumulators of the selected plan year, plan type and network: deductibles first, then out-of-pocket limits.
    /// </summary>
    private void ApplyFilter()
    {
        // A null year selection means the current year. With no plan type selected, the comparison
        // is against null, so only rows whose PlanType is null match.
        var selected = _all.Where(d => d.IsCurrentPlanYear == (SelectedPlanYear?.IsCurrentPlanYear ?? true)
                                       && d.PlanType == SelectedPlanType?.Name).ToList();
        // With no network selected, every network passes.
        var inNetwork = selected.Where(d => SelectedNetworkStatus == null || d.NetworkStatus == SelectedNetworkStatus.Status).ToList();
        DeductiblesAndLimits = new ObservableCollection<Deductible>(inNetwork.Where(d => d.IsDeductibleAccumulator));
        OutOfPocketItems = new ObservableCollection<Deductible>(inNetwork.Where(d => d.IsOutOfPocket));
        // Checked before the network filter, so the network choice never changes whether other
        // limits are offered.
        HasOtherLimitsItems = selected.Any(d => d.IsOtherLimit);
        Has3rdPartyCoverageDeltaDental = Family?.HasDeltaDentalPlan == true;
        // Set only for the Dental plan type of a family that has the third-party dental plan.
        Has3rdPartyDentalCoverage = SelectedPlanType?.Name == "Dental" && Has3rdPartyCoverageDeltaDental;
    }

    [RelayCommand]
    private Task OpenDentalBenefitsDeltaDentalLink()
    {
        LogAnalyticsEvent("DeductiblesLimits (Mobile) - Click - Delta Dental Link", "core_deductibles-limits_delta-dental-link");
        return CommunicationService.OpenAsync(Dental3rdPartyProviderURLs.DeltaDental);
    }

    [RelayCommand]
    private Task ViewOtherLimits() => HasOtherLimitsItems ? GoToAsync("OtherLimitsPage") : Task.CompletedTask;

    [RelayCommand]
    private void TooltipExpanded(Deductible deductible) =>
        LogAnalyticsEvent("DeductiblesLimits (Mobile) - Click - Tooltip Open", "core_deductibles-limits_tooltip-open");

    [RelayCommand]
    private void TooltipCollapsed(Deductible deductible) =>
        LogAnalyticsEvent("DeductiblesLimits (Mobile) - Click - Tooltip Close", "core_deductibles-limits_tooltip-close");

    [RelayCommand]
    private void IndividualUsageExpanderChanged(Deductible deductible) =>
        LogAnalyticsEvent("DeductiblesLimits (Mobile) - Click - Individual Usage Accordion", "core_deductibles-limits_individual-usage-accordion");

    protected override void LogPageViewAnalyticsEvent() =>
        LogAnalyticsEvent("DeductiblesLimits (Mobile) - View - Page", "core_deductibles-limits_view");
}
