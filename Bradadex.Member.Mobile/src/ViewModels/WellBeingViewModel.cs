/*
 * Loads what the Well-Being tab needs in one pass of InitializeAsync. It first fetches the family,
 * then reads the "vitality" feature flag, then decides whether discounts are shown and builds the
 * three Vitality tiles. After that it fetches the well-being limits and uses them to decide
 * whether reimbursements are shown. The reimbursement card is initialized only when the member may
 * claim. The two commands log an analytics event first and then navigate or open a configured URL.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Member.Mobile.ViewModels.Dashboard.DashboardCardViewModels;

namespace Bradadex.Member.Mobile.ViewModels;

/// <summary>
/// The dashboard's Well-Being tab: the reimbursement card when the member may claim, the Vitality
/// section when the feature is on, and healthy discounts.
/// </summary>
public partial class WellBeingViewModel : ViewModelBase
{
    /// <summary>
    /// This field is protected so that derived tabs can read their own settings from configuration.
    /// </summary>
    protected readonly IConfigService _configService;
    private readonly IWellBeingService _wellBeingService;

    [ObservableProperty]
    private bool _canSeeWellBeingReimbursements;

    [ObservableProperty]
    private bool _isVitalityEnabled;

    [ObservableProperty]
    private bool _canSeeWellBeingDiscounts;

    [ObservableProperty]
    private ObservableCollection<VitalityModel> _vitalityInformations = [];

    [ObservableProperty]
    private FormattedString _vitalityTitle = new();

    [ObservableProperty]
    private LocalizedString _vitalitySubtitle = new("WellBeing_Vitality_Description");

    [ObservableProperty]
    private LocalizedString _vitalityButtonText = new("WellBeing_Vitality_LetsGo");

    public WellBeingViewModel(
        IAnalyticsService analyticsService,
        ICommunicationService communicationService,
        INavigationService navigationService,
        IFamilyService familyService,
        IConfigService configService,
        IWellBeingService wellBeingService,
        ReimbursementCardViewModel reimbursementCardViewModel,
        ITestableLogger<WellBeingViewModel> logger)
        : base(communicationService, logger, navigationService, familyService, analyticsService)
    {
        _configService = configService;
        _wellBeingService = wellBeingService;
        ReimbursementCardViewModel = reimbursementCardViewModel;
        // The header is a single uppercase localized span, added once here, so VitalityTitle never
        // starts empty.
        VitalityTitle.Spans.Add(new LocalizedSpan { LocalizedText = new LocalizedString("WellBeing_Vitality_Header"), TextTransform = TextTransform.Uppercase });
    }

    public ReimbursementCardViewModel ReimbursementCardViewModel { get; }

    public bool CanSeeVitalityInformation => IsVitalityEnabled;

    /// <summary>
    /// This re-raises the notification for the computed CanSeeVitalityInformation, which has no
    /// backing field of its own.
    /// </summary>
    partial void OnIsVitalityEnabledChanged(bool value) => OnPropertyChanged(nameof(CanSeeVitalityInformation));

    public override async Task InitializeAsync()
    {
        try
        {
            IsLoading = true;
            // The family has to be loaded first, because both the discounts flag and the
            // reimbursement check read Family.
            await FetchFamilyAsync();
            IsVitalityEnabled = _configService.GetFeatureValue("vitality");
            // A null Family makes this comparison false, so discounts stay hidden.
            CanSeeWellBeingDiscounts = Family?.HasActiveOrTermedMedicalPlan == true;
            // When Vitality is off the collection is replaced with an empty one, so tiles from an
            // earlier load do not stay on screen.
            VitalityInformations = IsVitalityEnabled ? new ObservableCollection<VitalityModel>(
            [
                new() { ImageName = "vitality_search", Title = new LocalizedString("WellBeing_Rewards_Health_Opportunities_Title"), Description = new LocalizedString("WellBeing_Rewards_Health_Opportunities_Description") },
                new() { ImageName = "vitality_goals", Title = new LocalizedString("WellBeing_Rewards_Goals_Title"), Description = new LocalizedString("WellBeing_Rewards_Goals_Description") },
                new() { ImageName = "vitality_rewards", Title = new LocalizedString("WellBeing_Engage_And_Elevate_Title"), Description = new LocalizedString("WellBeing_Engage_And_Elevate_Description") }
            ]) : [];

            var limits = await _wellBeingService.GetWellBeingLimitsAsync();
            // The check uses the family together with the fetched limits; a null FamilyService or
            // a false result both leave reimbursements hidden.
            CanSeeWellBeingReimbursements = FamilyService?.CanMemberAccessWellBeingReimbursements(Family, limits) == true;
            if (CanSeeWellBeingReimbursements)
                await ReimbursementCardViewModel.InitializeAsync();
        }
        catch (Exception ex)
        {
            // A failure in any awaited step shows the API error. Properties that were already set
            // before the failure keep their new values.
            LogError(ex.Message, ex);
            ShowApiError = true;
        }
        finally
        {
            // IsLoading is cleared on both the success path and the failure path.
            IsLoading = false;
        }
    }

    [RelayCommand]
    private Task OpenVitalitySSO()
    {
        LogAnalyticsEvent("Well-Being Vitality (Mobile) - Click - SSO Link", "core_well-being_vitality_sso-click");
        // The page-type query parameter tells BaseWebViewPage to open the Vitality page.
        return GoToAsync("BaseWebViewPage", new ShellNavigationQueryParameters { { "BaseWebViewPageType", BaseWebViewViewModel.BaseWebViewPageType.Vitality } });
    }

    [RelayCommand]
    private Task NavigateToHealthyDiscounts()
    {
        LogAnalyticsEvent("Well-Being (Mobile) - Click - Healthy Discounts", "core_well-being_healthy-discounts-click");
        return CommunicationService.OpenAsync(_configService.GetSettingValue<string>("HealthyDiscountsUrl"));
    }

    protected override void LogPageViewAnalyticsEvent() => LogAnalyticsEvent("Well-Being (Mobile) - View - Well-Being Tab", "core_well-being_view");
}
