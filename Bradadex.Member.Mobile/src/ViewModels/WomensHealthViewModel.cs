/*
 * Builds the vendor cards for a women's health screen and sends taps on those cards to detail
 * pages. InitializeAsync waits for base setup and a family fetch together. It then builds the
 * cards from config settings, feature flags and the fetched family, and clears the loading flag
 * that OnViewAppearing sets. Each tap command logs an analytics event before it navigates. The
 * card fields are observable properties, so the view is notified when a card is assigned.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Microsoft.Maui.Controls;
using System.Threading.Tasks;

namespace Bradadex.Member.Mobile.ViewModels;
public partial class WomensHealthViewModel(
    IAnalyticsService analyticsService,
    ICommunicationService communicationService,
    INavigationService navigationService,
    ITestableLogger<WomensHealthViewModel> logger,
    IFamilyService familyService,
    IConfigService configService) : ViewModelBase(communicationService, logger, navigationService, familyService, analyticsService)
{
    private readonly IConfigService _configService = configService;

    [ObservableProperty] private VendorModel? _pregnancyDoulaVendor;
    [ObservableProperty] private VendorModel? _menopauseCareVendor;
    [ObservableProperty] private VendorModel? _littleFootprintsVendor;

    public override async Task InitializeAsync()
    {
        // The family must be fetched before LoadVendorCards runs, because the Mae card and the
        // menopause cost both read Family.
        await Task.WhenAll(base.InitializeAsync(), FetchFamilyAsync(false));

        LoadVendorCards();

        IsLoading = false;
    }

    public override void OnViewAppearing()
    {
        base.OnViewAppearing();
        // Every appearance turns loading on, and in this class only InitializeAsync turns it back
        // off.
        IsLoading = true;
    }

    private void LoadVendorCards()
    {
        string menopauseCareCostShare = "$0";
        string pregnancyDoulaCostShare = "$0";

        // String interpolation turns a null setting into an empty string, so the card shows a
        // blank cost rather than holding null.
        menopauseCareCostShare = $"{_configService.GetSettingValue<string>("MenopauseCareCostShare")}";
        pregnancyDoulaCostShare = $"{_configService.GetSettingValue<string>("PregnancyDoulaCostShare")}";

        // At most one pregnancy card is built here. The LittleFootprints flag takes precedence,
        // and the Mae card also needs a non-null Family with IsMedicaidHARPOrEP set.
        if (_configService.GetFeatureValue("LittleFootprints"))
        {
            LittleFootprintsVendor = new VendorModel()
            {
                ImageName = "little_footprints",
                VendorName = "Little Footprints",
                VendorSubTitle = new Models.Observables.LocalizedString("VirtualCare_Little_Footprints_Maternity_Support_Program"),
                VisitCost = new Models.Observables.LocalizedString("VirtualCare_PerVisit", new object[] { pregnancyDoulaCostShare }),
                VisitImage = "virtual_or_inperson",
                VisitType = new ("VirtualCare_PregnancyDoulaSupport_PillText"),
                Description = new ("VirtualCare_Little_Footprints_Select_Multiple")
            };

        }
        else if (Family != null && Family.IsMedicaidHARPOrEP)
        {
            // Both pregnancy cards show the doula cost share, not the menopause one.
            PregnancyDoulaVendor = new VendorModel()
            {
                ImageName = "mae_logo",
                VendorName = "Mae",
                VisitCost = new Models.Observables.LocalizedString("VirtualCare_PerVisit", new object[] { pregnancyDoulaCostShare }),
                VisitImage = "virtual_or_inperson",
                VisitType = new ("VirtualCare_PregnancyDoulaSupport_PillText"),
                WaitTime = new ("VirtualCare_PregnancyDoulaSupport_MatchWithin24Hrs"),
                Description = new ("VirtualCare_PregnancyDoulaSupport_MaeOverview")
            };
        }

        // The menopause card is built in every case. Its cost is "$0" when
        // Family.IsMedicaidDsnpHarp is true; otherwise it is the configured share, which includes
        // the case where Family is null.
        MenopauseCareVendor = new VendorModel()
        {
            ImageName = "elektra_logo",
            VendorName = "Elektra Health",
            WaitTime = new ("VirtualCare_Card_ResponseTime_2Weeks"),
            VisitCost = new("VirtualCare_PerVisit", new object[] { (Family?.IsMedicaidDsnpHarp ?? false) ? "$0" : menopauseCareCostShare }),
            Description = new ("VirtualCare_PregnancyDoulaSupport_ElektraOverview")
        };
    }

    #region OnClick Listeners

    [RelayCommand]
    async Task PregnancyDoulaCardTapped()
    {
        // The event is logged on every tap, even when no card exists and nothing follows.
        LogAnalyticsEvent("VirtualCare (Mobile) - Click - Pregnancy Doula Support Card", "core_virtual-care_pregnancy-doula-support-card");

        // PregnancyDoulaVendor is set only on the Mae path, so when LittleFootprints is enabled
        // this tap only logs.
        if (PregnancyDoulaVendor != null)
        {
            var queryParamters = new ShellNavigationQueryParameters {
                { "VirtualCareType", "Women's Care" },
                { "VendorCard", PregnancyDoulaVendor }
            };
            await GoToAsync("VirtualCareTypeDetailsV2Page", queryParamters);
        }
    }

    [RelayCommand]
    async Task MenopauseCareCardTapped()
    {
        LogAnalyticsEvent("VirtualCare (Mobile) - Click - Menopause Care Card", "core_virtual-care_menopause-care-card");

        // With the VirtualCare flag on, the V2 page receives the vendor card; with it off, the
        // other details page gets only the care type.
        if (_configService.GetFeatureValue("VirtualCare"))
        {
            if (MenopauseCareVendor != null)
            {
                var queryParamters = new ShellNavigationQueryParameters {
                    { "VirtualCareType", "Menopause Care" },
                    { "VendorCard", MenopauseCareVendor }
                };
                await GoToAsync("VirtualCareTypeDetailsV2Page", queryParamters);
            }
        }
        else
        {
            var queryParamters = new ShellNavigationQueryParameters {
                { "VirtualCareType", "Menopause Care" }
            };
            await GoToAsync("VirtualCareTypeDetailsPage", queryParamters);
        }
    }

    [RelayCommand]
    async Task LittleFootprintsCardTapped()
    {
        LogAnalyticsEvent("VirtualCare (Mobile) - Click - Little Footprints Program Card", "core_virtual-care_little-footprints-program-card");

        // This page is opened without query parameters, unlike the other card taps.
        await GoToAsync("LittleFootprintsPage");
    }
    #endregion

    #region Analytics
    /// <summary>
    /// Supplies this page's event name and key for the page-view event.
    /// </summary>
    protected override void LogPageViewAnalyticsEvent()
    {
        LogAnalyticsEvent("VirtualCare (Mobile) - View - Women's Health Page", "core_virtual-care_women's-health-page-view");
    }
    protected override void LogBackButtonAnalyticsEvent()
    {
        LogAnalyticsEvent("VirtualCare (Mobile) - View - Women's Health Page Back Arrow", "core_virtual-care_women's-health-page-back-arrow");
    }
    #endregion
}
