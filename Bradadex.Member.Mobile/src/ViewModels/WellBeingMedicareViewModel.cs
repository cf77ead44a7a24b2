/*
 * Adds a SilverSneakers link and a rewards FAQ navigation to the Well-Being tab view model, and
 * passes every dependency straight to the base constructor. It mirrors the base's Vitality flag as
 * CanSeeSetYourselfUpForSuccessCard and raises a change notification for that property whenever
 * IsVitalityEnabled changes, so bindings on the derived name refresh together with the flag.
 */
using CommunityToolkit.Mvvm.Input;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Member.Mobile.ViewModels.Dashboard.DashboardCardViewModels;

namespace Bradadex.Member.Mobile.ViewModels;

/// <summary>
/// The Well-Being tab of a Medicare medical plan: the Well-Being tab's content plus SilverSneakers and the rewards FAQ.
/// </summary>
public partial class WellBeingMedicareViewModel : WellBeingViewModel
{
    public WellBeingMedicareViewModel(
        IAnalyticsService analyticsService,
        ICommunicationService communicationService,
        INavigationService navigationService,
        IFamilyService familyService,
        IConfigService configService,
        IWellBeingService wellBeingService,
        ReimbursementCardViewModel reimbursementCardViewModel,
        ITestableLogger<WellBeingViewModel> logger)
        : base(analyticsService, communicationService, navigationService, familyService, configService, wellBeingService, reimbursementCardViewModel, logger)
    {
    }

    public bool CanSeeSetYourselfUpForSuccessCard => IsVitalityEnabled;

    protected override void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs e)
    {
        // The base call comes first, so the IsVitalityEnabled notification goes out before the one
        // for its dependent property.
        base.OnPropertyChanged(e);
        if (e.PropertyName == nameof(IsVitalityEnabled))
            OnPropertyChanged(nameof(CanSeeSetYourselfUpForSuccessCard));
    }

    [RelayCommand]
    private Task NavigateToSilverSneakers()
    {
        LogAnalyticsEvent("Well-Being (Mobile) - Click - SilverSneakers", "core_well-being_silver-sneakers-click");
        // The URL is read from configuration on each tap, after the analytics event has been
        // logged.
        return CommunicationService.OpenAsync(_configService.GetSettingValue<string>("SilverSneakersUrl"));
    }

    [RelayCommand]
    private Task NavigateToFrequentlyAskedQuestions() => GoToAsync("WellBeingRewardsFAQPage");
}
