/*
 * Shows the member's other limits filtered by plan year. InitializeAsync loads every limit once
 * into a private cache and builds the plan-year choices from the distinct IsCurrentPlanYear
 * values, current year first. It then selects the first choice. Setting SelectedPlanYear fires the
 * generated change hook, which refills Limits from the cache. A failed load logs the error and
 * leaves every list empty.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using Bradadex.Member.Mobile.Models.DeductiblesAndLimits;
using Bradadex.Member.Mobile.Models.MemberPortal;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data.Abstractions;

namespace Bradadex.Member.Mobile.ViewModels.DeductibleAndLimits;

/// <summary>
/// The member's other (non-deductible) limits for the chosen plan year.
/// </summary>
public partial class OtherLimitsViewModel : ViewModelBase
{
    private readonly IDeductiblesAndLimitsService _deductiblesAndLimitsService;
    /// <summary>
    /// Full cached result; Limits is always a filtered copy of it, so year changes need no new
    /// service call.
    /// </summary>
    private List<LimitStatus> _all = [];

    [ObservableProperty] private LocalizedString _limitTitle = new("Deductibles_Limits_OtherLimits");
    [ObservableProperty] private ObservableCollection<PlanYear> _planYears = [];
    [ObservableProperty] private PlanYear _selectedPlanYear;
    [ObservableProperty] private ObservableCollection<LimitStatus> _limits = [];

    public OtherLimitsViewModel(ICommunicationService communicationService, ITestableLogger<OtherLimitsViewModel> logger,
        INavigationService navigationService, IFamilyService familyService, IAnalyticsService analyticsService,
        IDeductiblesAndLimitsService deductiblesAndLimitsService) : base(communicationService, logger, navigationService, familyService, analyticsService)
    {
        _deductiblesAndLimitsService = deductiblesAndLimitsService;
    }

    public override async Task InitializeAsync()
    {
        IsLoading = true;
        try
        {
            _all = await _deductiblesAndLimitsService.GetLimitsAsync() ?? [];
        }
        catch (Exception e)
        {
            LogError("Could not load other limits", e);
            _all = [];
        }

        // At most two choices, because the key is a bool sorted descending: data with both years
        // gives [current, past], while only past-year limits give just the past choice.
        PlanYears = new ObservableCollection<PlanYear>(_all.Select(l => l.IsCurrentPlanYear).Distinct().OrderByDescending(x => x)
            .Select(current => new PlanYear
            {
                IsCurrentPlanYear = current,
                DisplayText = new LocalizedString(current ? "Deductibles_Limits_CurrentYearDisplay" : "Deductibles_Limits_PastYearDisplay")
            }));
        // Fires OnSelectedPlanYearChanged, which fills Limits. With no limits the value stays
        // null, no change is raised, and Limits stays empty.
        SelectedPlanYear = PlanYears.FirstOrDefault();
        IsLoading = false;
    }

    /// <summary>
    /// A null selection falls back to current-year limits.
    /// </summary>
    partial void OnSelectedPlanYearChanged(PlanYear value) =>
        Limits = new ObservableCollection<LimitStatus>(_all.Where(l => l.IsCurrentPlanYear == (value?.IsCurrentPlanYear ?? true)));
}
