/*
 * Backs a pharmacy tab that summarizes the member's pharmacy plan, shows their primary pharmacy
 * and hosts three dashboard cards. InitializeAsync drives the load: it reads feature flags, awaits
 * FetchFamilyAsync, builds the service-category summary from Family, fetches the primary pharmacy,
 * sets up the cards and starts them together, then clears IsLoading. Most later steps read Family,
 * so they depend on that awaited fetch finishing first. The command methods log an analytics event
 * and then navigate by route name. A PrimaryPharmacyUpdatedMessage reloads only the primary
 * pharmacy, not the whole tab.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.Controls;
using Bradadex.Member.Mobile.Messages;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Member.Mobile.ViewModels.Dashboard.DashboardCardViewModels;
using Member = Bradadex.Member.Mobile.Models.Member;

namespace Bradadex.Member.Mobile.ViewModels;

public partial class PharmacyViewModel : ViewModelBase, IRecipient<PrimaryPharmacyUpdatedMessage>
{
    private readonly RecentClaimsCardViewModel _recentClaimsCardViewModel;
    private readonly ManageMyPlanCardViewModel _manageMyPlanCardViewModel;
    private readonly MyMedicationCardViewModel _myMedicationCardViewModel;
    private readonly IFamilyService _familyService;
    private readonly ICvsService _cvsService;
    private readonly IConfigService _configService;
    private readonly ILocalizationManager _localizationManager;

    /// <summary>
    /// Each change to this flag runs OnIsPharmacyTabExpandedChanged, which logs either the open or
    /// the close analytics event.
    /// </summary>
    [ObservableProperty] private bool isPharmacyTabExpanded;

    [ObservableProperty] private ServiceCategory serviceCategoryModel;

    /// <summary>
    /// OnShowEmptyViewClaimsChanged copies every change to the recent claims card, so that card
    /// follows this value.
    /// </summary>
    [ObservableProperty] private bool showEmptyViewClaims;

    [ObservableProperty] private bool showDrugCostPharmacySearch;

    [ObservableProperty] private bool showGetHelpWithPrescriptions;

    /// <summary>
    /// Null until LoadPrimaryPharmacyAsync succeeds, and the service may also return null;
    /// HasPrimaryPharmacy is set from it at the same time.
    /// </summary>
    [ObservableProperty] private CvsPrimaryPharmacyResult _primaryPharmacy;

    [ObservableProperty]
    private bool _hasPrimaryPharmacy;

    [ObservableProperty]
    private bool _hasCVSEnhancementsEnabled;

    /// <summary>
    /// Stays null until DashboardCardViewModels is first read.
    /// </summary>
    private IList<IDashboardCardViewModel> _cards;

    public PharmacyViewModel(
        IAnalyticsService analyticsService,
        ICommunicationService communicationService,
        INavigationService navigationService,
        IFamilyService familyService,
        ICvsService cvsService,
        IConfigService configService,
        RecentClaimsCardViewModel recentClaimsCardViewModel,
        ManageMyPlanCardViewModel manageMyPlanCardViewModel,
        MyMedicationCardViewModel myMedicationCardViewModel,
        ILocalizationManager localizationManager,
        ITestableLogger<PharmacyViewModel> logger,
        IMessengerWrapper messenger) : base(communicationService, logger, navigationService, familyService,
        analyticsService)
    {
        // Loading starts at construction and stays on until InitializeAsync reaches its last line.
        IsLoading = true;
        _recentClaimsCardViewModel = recentClaimsCardViewModel;
        _manageMyPlanCardViewModel = manageMyPlanCardViewModel;
        _myMedicationCardViewModel = myMedicationCardViewModel;
        _familyService = familyService;
        _cvsService = cvsService;
        _configService = configService;
        _localizationManager = localizationManager;

        // The check stops this same instance from being registered twice for the message type.
        if (!messenger.IsRegistered<PrimaryPharmacyUpdatedMessage>(this))
        {
            messenger.Register<PrimaryPharmacyUpdatedMessage>(this);
        }
    }

    public RecentClaimsCardViewModel RecentClaimsCardViewModel => _recentClaimsCardViewModel;

    public ManageMyPlanCardViewModel ManageMyPlanCardViewModel => _manageMyPlanCardViewModel;

    public MyMedicationCardViewModel MyMedicationCardViewModel => _myMedicationCardViewModel;

    public IList<IDashboardCardViewModel> DashboardCardViewModels
    {
        get
        {
            // The ??= builds the list once, from the same card instances the three properties
            // expose, so later reads return that list and its order.
            _cards ??= new List<IDashboardCardViewModel>
            {
                RecentClaimsCardViewModel,
                ManageMyPlanCardViewModel,
                MyMedicationCardViewModel
            };

            return _cards;
        }
    }

    [RelayCommand]
    private async Task PrescriptionHelpActionButtonTapped()
    {
        // The VirtualCare flag picks the page: the V2 details page with a vendor card, or the
        // older page with only the care type.
        var hasVirtualCareFeature = _configService.GetFeatureValue("VirtualCare");
        LogAnalyticsEvent("Pharmacy (Mobile) - Click - Get Help With Prescriptions Card",
            "core_pharmacy_get-help-with-prescriptions-card", null);
        if (hasVirtualCareFeature)
        {
            //Required to use stored Everyday health care data to be shown in Icon details
            var amountText = "$0";
            // Without cost share the per-visit text stays "$0". With cost share it is the
            // GalileoCostShare setting, which fills the VirtualCare_PerVisit placeholder.
            if (Family?.HasCostShare == true)
            {
                amountText =
                    $"{_configService.GetSettingValue<string>("GalileoCostShare")}";
            }


            var vendor = new VendorModel
            {
                ImageName = "galileo_logo",
                VendorName = "Galileo",
                VisitCost = new LocalizedString("VirtualCare_PerVisit",
                    new object[] { amountText }),
                VisitImage = "mobile_solid",
                VisitType = new LocalizedString("VirtualCare_VisitType_InAppMessaging_PillText"),
                WaitTime = new LocalizedString("VirtualCare_Card_ResponseTime_2hr"),
                Description =
                    new LocalizedString("VirtualCare_IntegratedPrimaryCare_GalileoOverview"),
                Attributes =
                [
                    new LocalizedString("VirtualCare_Attributes_Ages18Plus"),
                    new LocalizedString("VirtualCare_Attributes_Multilingual")
                ]
            };

            // The V2 page gets the built vendor object as well as the care type, so the vendor
            // details come from here.
            var queryParametersV2 = new ShellNavigationQueryParameters
            {
                { "VirtualCareType", "Everyday Health Care" },
                { "VendorCard", vendor }
            };
            await GoToAsync("VirtualCareTypeDetailsV2Page", queryParametersV2);
        }
        else
        {
            var queryParameters = new ShellNavigationQueryParameters
            {
                { "VirtualCareType", "Everyday Health Care" }
            };
            await GoToAsync("VirtualCareTypeDetailsPage", queryParameters);
        }
    }

    [RelayCommand]
    private Task RecentClaimsActionButtonTapped()
    {
        LogAnalyticsEvent("Pharmacy (Mobile) - Click - Recent Pharmacy Claims View All Link",
            "core_pharmacy_recent-pharmacy-claims_view-all-link", null);
        // Opens claims filtered to pharmacy over the last 90 days: the start is 90 days before the
        // current local date. Both dates are passed as short date strings in the current culture's
        // format.
        var queryParameters = new ShellNavigationQueryParameters
        {
            {
                "ClaimsFilterOptions", new ClaimsFilterOptions
                {
                    ClaimTypeFilter = ClaimsConstants.ClaimTypeFilter.Pharmacy,
                    ClaimsDateStartFilter = DateTime.Now.AddDays(-90).ToShortDateString(),
                    ClaimsDateEndFilter = DateTime.Now.ToShortDateString(),
                    DateOfServiceFilter = ClaimsConstants.DateOfServiceFilter.Past90Days
                }
            }
        };
        // The navigation task is returned without awaiting, so the command completes when
        // navigation does.
        return GoToAsync("ClaimsPage", queryParameters);
    }

    [RelayCommand]
    private async Task DrugCostAndPharmacySearch()
    {
        LogAnalyticsEvent("Pharmacy (Mobile) - Click - Drug Cost and Pharmacy Search Card",
            "core_pharmacy_drug-cost-and-pharmacy-search-card", null);

        await GoToAsync("DrugCostAndPharmacySearchPage", null);
    }

    [RelayCommand]
    private async Task SelectPharmacy()
    {
        LogAnalyticsEvent("Pharmacy (Mobile) - Click - Select Pharmacy",
            "core_pharmacy_select-pharmacy", null);

        await GoToAsync("PharmacySearchPage", null);
    }

    [RelayCommand]
    private async Task OpenCheckOrderStatus()
    {
        LogAnalyticsEvent("Pharmacy (Mobile) - Click - Check Order Status Card",
            "core_pharmacy_check-order-status-card", null);

        // Check order status and the CVS link both open BaseWebViewPage; only the page type passed
        // here tells the web view what to load.
        var queryParameters = new ShellNavigationQueryParameters
        {
            { "BaseWebViewPageType", BaseWebViewViewModel.BaseWebViewPageType.CheckOrderStatus }
        };

        await GoToAsync("BaseWebViewPage", queryParameters);
    }

    [RelayCommand]
    public async Task GoToCVSSSO()
    {
        LogAnalyticsEvent("Pharmacy (Mobile) - Click - CVS Caremark Link",
            "core_pharmacy_cvs-caremark-link", null);
        var queryParameters = new ShellNavigationQueryParameters
        {
            { "BaseWebViewPageType", BaseWebViewViewModel.BaseWebViewPageType.CVS }
        };

        await GoToAsync("BaseWebViewPage", queryParameters);
    }

    /// <summary>
    /// Runs the primary pharmacy card's actions. Call and Direction do nothing, and log nothing,
    /// when the pharmacy data they need is missing; any enum value not listed is ignored.
    /// </summary>
    [RelayCommand]
    private async Task Action(DrugPharmacyActionType actionType)
    {
        switch (actionType)
        {
            case DrugPharmacyActionType.Call:
                var phoneNumber = PrimaryPharmacy?.PhoneNumber;
                if (phoneNumber is not null)
                {
                    LogAnalyticsEvent("Pharmacy (Mobile) - Click - Call Pharmacy",
                        "core_pharmacy_call-pharmacy", null);
                    CommunicationService.MakePhoneCall(phoneNumber);
                }

                break;
            case DrugPharmacyActionType.Direction:
                if (PrimaryPharmacy is not null && PrimaryPharmacy.Address is not null)
                {
                    LogAnalyticsEvent("Pharmacy (Mobile) - Click - Get Pharmacy Directions",
                        "core_pharmacy_get-pharmacy-directions", null);

                    // The directions query is the street address, a space, then CityStateZip.
                    // CityStateZip is not null-checked, and string concatenation treats null as
                    // empty.
                    await CommunicationService.OpenDirectionsAsync(
                        PrimaryPharmacy.Address + " " + PrimaryPharmacy.CityStateZip);
                }

                break;
            case DrugPharmacyActionType.Update:
                LogAnalyticsEvent("Pharmacy (Mobile) - Click - Update Pharmacy",
                    "core_pharmacy_update-pharmacy", null);

                await GoToAsync("PharmacySearchPage", null);
                break;
        }
    }

    [RelayCommand]
    private async Task NavigateToFAQ()
    {
        LogAnalyticsEvent("Pharmacy (Mobile) - Click - Other FAQ Link",
            "core_pharmacy_faq-button", null);

        await GoToAsync("PharmacyFAQPage", null);
    }

    public override async Task InitializeAsync()
    {
        // Set before any awaits, so the flag is in place while the rest of the tab loads.
        HasCVSEnhancementsEnabled = _configService.GetFeatureValue("CVSEnhancements");
        RecentClaimsCardViewModel.IsLoading = true;
        await FetchFamilyAsync(false);
        // The summary is skipped only when Family is CHPHOH and the CHPPostLogin flag is on. A
        // null Family still calls CreateServiceCategoryModel, which then finds no plan and leaves
        // the model unset.
        if ((Family?.IsCHPHOH != true || !_configService.GetFeatureValue
                ("CHPPostLogin")))
        {
            CreateServiceCategoryModel("Pharmacy");
        }

        // This value drives the search card and, further down, the formulary section of the
        // manage-my-plan card.
        ShowDrugCostPharmacySearch = _familyService.CanMemberAccessDrugCostPharmacySearch(Family);

        // Awaited before the cards start, so the primary pharmacy is loaded before any card
        // initializes.
        await LoadPrimaryPharmacyAsync();

        // Plan type and formulary visibility are set before the cards' InitializeAsync calls
        // below, so the cards load with these values.
        RecentClaimsCardViewModel.PlanType = "Pharmacy";

        ManageMyPlanCardViewModel.PlanType = "Pharmacy";
        ManageMyPlanCardViewModel.ShowMyFormularySection = ShowDrugCostPharmacySearch;

        var tasks = new List<Task>();

        // All cards start at once and WhenAll waits for every one. If a card throws, the exception
        // leaves this method before IsLoading is cleared.
        foreach (var viewModel in DashboardCardViewModels)
        {
            tasks.Add(viewModel.InitializeAsync());
        }

        await Task.WhenAll(tasks);
        // Needs an active medical plan and an age at or above the configured minimum; a null
        // Family gives false.
        ShowGetHelpWithPrescriptions = Family?.HasActiveMedicalPlan == true && Family.Age >= ApplicationSettingsConstants.AgeToShowGetHelpWithPrescriptions;

        IsLoading = false;
    }

    private async Task LoadPrimaryPharmacyAsync()
    {
        // Without a Family this does nothing, and PrimaryPharmacy keeps whatever value it had
        // before.
        if (_cvsService is not null && Family is not null)
        {
            PrimaryPharmacy = await _cvsService.RetrievePrimaryPharmacyAsync(Family);
            // True only when a result came back and the member chose it themselves.
            HasPrimaryPharmacy = PrimaryPharmacy?.IsMemberChosen == true;
        }
    }

    protected override void LogPageViewAnalyticsEvent()
    {
        LogAnalyticsEvent("Pharmacy (Mobile) - View - Pharmacy Tab", "core_pharmacy_view", null);
    }

    private void CreateServiceCategoryModel(string serviceCategory)
    {
        var member = Family?.ToMember();
        // Takes the first plan whose ProductCatDesc exactly equals the category passed in, which
        // is "Pharmacy" when called from InitializeAsync.
        var pharmacyPlan = Family?.Plans?.FirstOrDefault(x => x.ProductCatDesc == serviceCategory);

        if (pharmacyPlan is not null)
        {
            // The model is replaced only when a matching plan exists. Its button runs
            // GoToCVSSSOCommand and shows only for active members aged 12 or older. The content
            // rows read the plan's dates through lambdas rather than copying them.
            ServiceCategoryModel = new PharmacyServiceCategory
            {
                Status = pharmacyPlan.EligibilityStatus,
                EffectiveDate = pharmacyPlan.EligibilityEffectiveDate,
                ButtonClickCommand = GoToCVSSSOCommand,
                ShowButton = member?.IsActiveAnd12YearsOrOlder() ?? false,
                ContentList = new ObservableCollection<Tuple<LocalizedString, LocalizedString, FontAttributes?>>
                {
                    new(new LocalizedString("BenefitsAndCoverage_EffectiveDate"),
                        new LocalizedString(() => pharmacyPlan.EffectiveDate), FontAttributes.None),
                    new(new LocalizedString("BenefitsAndCoverage_PlanYear"),
                        new LocalizedString(() => pharmacyPlan.PlanYearRange), FontAttributes.None)
                },
                ButtonAutomationId = "btn_PharmacyView_ServiceCategoryExpander_Button",
            };
        }
    }

    /// <summary>
    /// Receive must return void to fit IRecipient, so the reload is async void, and the sender
    /// cannot await it or see its exceptions.
    /// </summary>
    public async void Receive(PrimaryPharmacyUpdatedMessage message)
    {
        await LoadPrimaryPharmacyAsync();
    }

    partial void OnIsPharmacyTabExpandedChanged(bool value)
    {
        if (value)
        {
            LogAnalyticsEvent("Pharmacy (Mobile) - Click - Accordion Open Button",
                "core_pharmacy_plus-button", null);
        }
        else
        {
            LogAnalyticsEvent("Pharmacy (Mobile) - Click - Accordion Close Button",
                "core_pharmacy_minus-button", null);
        }
    }

    partial void OnShowEmptyViewClaimsChanged(bool value)
    {
        // Pushes the new value to the recent claims card, which has its own ShowEmptyViewClaims.
        RecentClaimsCardViewModel.ShowEmptyViewClaims = ShowEmptyViewClaims;
    }
}
