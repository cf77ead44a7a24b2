/*
 * View model for the behavioral health virtual care page. It builds vendor cards from the loaded
 * family, a stored access code and cost-share settings from config. InitializeAsync loads the
 * family and then fills the therapy-and-medication list and the two single vendor cards. The tap
 * commands log analytics and pass the chosen card to the details page. IsLoading is set in
 * OnViewAppearing and cleared only after InitializeAsync has built the cards.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.Services.Data.Abstractions;

namespace Bradadex.Member.Mobile.ViewModels;

public partial class BehavioralHealthCareViewModel : ViewModelBase
{
    /// <summary>
    /// State codes are compared ordinally against the family's contact state, so only an exact
    /// upper-case match like "NY" counts.
    /// </summary>
    private const string NewYork = "NY";
    private const string Vermont = "VT";
    private readonly IPreferences _preferences;
    private readonly IConfigService _configService;

    /// <summary>
    /// Replaced as a whole collection on each load rather than edited in place, so the view rebinds
    /// to the new card set.
    /// </summary>
    [ObservableProperty]
    private ObservableCollection<VendorModel> _therapyAndMedicationVendors;

    [ObservableProperty]
    private bool _showTherapyAndMedicationSection = true;

    [ObservableProperty]
    private bool _canScrollHorizontally;

    /// <summary>
    /// Set only for New York families known to have no medical Medicare plan; when it stays null,
    /// the tap command logs the event but does not navigate.
    /// </summary>
    [ObservableProperty]
    private VendorModel _intensiveOutpatientTherapyVendor;

    /// <summary>
    /// Set only for New York families; while it is null, the tap command logs the event but does
    /// not navigate.
    /// </summary>
    [ObservableProperty]
    private VendorModel _opioidAddictionTreatmentVendor;

    [ObservableProperty]
    private string _userGroup;

    /// <summary>
    /// Sort order for the therapy cards; a vendor name not in this list would get index -1 and sort
    /// ahead of all listed ones.
    /// </summary>
    private readonly string[] VendorPriority =
    [
        "aptihealth",
        "Brave Health",
        "Array",
        "Valera",
        "Amwell"
    ];

    public BehavioralHealthCareViewModel(IAnalyticsService analyticsService,
        ICommunicationService communicationService,
        INavigationService navigationService,
        ITestableLogger<BehavioralHealthCareViewModel> logger,
        IFamilyService familyService,
        IPreferences preferences,
        IConfigService configService)
        : base(communicationService, logger, navigationService, familyService, analyticsService)
    {
        _preferences = preferences;
        _configService = configService;
    }

    /// <summary>
    /// Logs the tap even when no vendor card exists, then navigates only if LoadVendorCards created
    /// the intensive outpatient card.
    /// </summary>
    [RelayCommand]
    private async Task CharlieHealthCardTapped()
    {
        LogAnalyticsEvent(
            eventName: "VirtualCare (Mobile) - Click - Charlie Card",
            eventUXTarget: "core_virtual-care_charlie-card");

        if (IntensiveOutpatientTherapyVendor is not null)
        {
            var parameters = new ShellNavigationQueryParameters
            {
                { "VirtualCareType", "Behavioral Health Care" },
                { "VendorCard", IntensiveOutpatientTherapyVendor }
            };

            await GoToAsync("VirtualCareTypeDetailsV2Page", parameters);
        }
    }

    /// <summary>
    /// Works like the Charlie Health command but for the opioid treatment card; analytics are
    /// logged before the null check.
    /// </summary>
    [RelayCommand]
    private async Task OpheliaCardTapped()
    {
        LogAnalyticsEvent(
            eventName: "VirtualCare (Mobile) - Click - Ophelia Card",
            eventUXTarget: "core_virtual-care_ophelia-card");

        if (OpioidAddictionTreatmentVendor is not null)
        {
            var parameters = new ShellNavigationQueryParameters
            {
                { "VirtualCareType", "Behavioral Health Care" },
                { "VendorCard", OpioidAddictionTreatmentVendor }
            };

            await GoToAsync("VirtualCareTypeDetailsV2Page", parameters);
        }
    }

    [RelayCommand]
    private async Task VendorCardTapped(string vendorName)
    {
        // Matches the tapped name exactly and case-sensitively against VendorName, so the command
        // parameter must equal the name set in LoadTherapyAndMedicationVendors, such as "Brave
        // Health".
        var vendorCard = TherapyAndMedicationVendors?.FirstOrDefault(vendor => string.Equals(vendorName, vendor.VendorName, StringComparison.Ordinal));

        // Also covers the list being null before InitializeAsync has run.
        if (vendorCard is null)
            return;

        // Each card carries its own analytics names; the event is logged only when both are
        // present.
        if (!string.IsNullOrWhiteSpace(vendorCard.HeapEventName) && !string.IsNullOrWhiteSpace(vendorCard.HeapUXTarget))
        {
            LogAnalyticsEvent(
                eventName: vendorCard.HeapEventName,
                eventUXTarget: vendorCard.HeapUXTarget);
        }

        var parameters = new Dictionary<string, object>
        {
            { "VirtualCareType", "Behavioral Health Care" },
            { "VendorCard", vendorCard }
        };

        await GoToAsync("VirtualCareTypeDetailsV2Page", parameters);
    }

    public override async Task InitializeAsync()
    {
        // The base setup and the family fetch run at the same time; LoadVendorCards must wait for
        // both because every eligibility check reads Family.
        await Task.WhenAll(base.InitializeAsync(), FetchFamilyAsync());

        LoadVendorCards();

        // Clears the loading state that OnViewAppearing turned on, once every card has been built.
        IsLoading = false;
    }

    private void LoadTherapyAndMedicationVendors()
    {
        var vendors = new List<VendorModel>();
        // A missing AccessCode preference falls back to an empty string before it is passed to
        // DetermineUserGroup.
        var accessCode = _preferences.Get("AccessCode", string.Empty);
        // A null Family or missing address gives an empty state, which matches neither New York
        // nor Vermont, so only the Amwell card is added.
        var state = Family?.ContactInformation?.State ?? string.Empty;
        var userGroup = Family?.DetermineUserGroup(accessCode);
        var groupNumber = Family?.GroupNumber;
        var hasMedicarePlan = Family?.HasMedicarePlan() ?? false;
        var hasCostShare = Family?.HasCostShare ?? false;
        var isNewYork = string.Equals(state, NewYork, StringComparison.Ordinal);
        var isVermont = string.Equals(state, Vermont, StringComparison.Ordinal);
        var isEmployer = string.Equals(userGroup, "Employer", StringComparison.Ordinal);
        // For the New York and Vermont vendors (aptihealth, Brave Health and Valera), this flag
        // forces a "$0" price no matter what config says.
        var isMedicaidDsnpHarp = Family?.IsMedicaidDsnpHarp ?? false;
        var aptiCostShare = GetCostShareValue("AptihealthCostShare");
        var braveCostShare = GetCostShareValue("BraveCostShare");
        var arrayCostShare = GetCostShareValue("ArrayCostShare");
        var valeraCostShare = GetCostShareValue("ValeraCostShare");
        var amwellCostShare = GetCostShareValue("AmwellCostShare");

        // aptihealth and Brave Health are offered only to New York members.
        if (isNewYork)
        {
            vendors.Add(new VendorModel
            {
                ImageName = "aptihealth_logo",
                VendorName = "aptihealth",
                VisitCost = new LocalizedString("BehavioralHealth_Vendor_PillText", isMedicaidDsnpHarp ? "$0" : aptiCostShare),
                WaitTime = new LocalizedString("VirtualCare_Card_ResponseTime_30Days"),
                VisitImage = "video_camera",
                Description = new LocalizedString("VirtualCare_Aptihealth_Description"),
                Attributes =
                [
                    new LocalizedString("VirtualCare_Attributes_Ages5Up"),
                    new LocalizedString("VirtualCare_Attributes_Multilingual"),
                    new LocalizedString("VirtualCare_Attributes_GroupTherapy"),
                    new LocalizedString("VirtualCare_Attributes_InAppMessaging")
                ],
                HeapEventName = "VirtualCare (Mobile) - Click - Apti Card",
                HeapUXTarget = "core_virtual-care_apti-card"
            });

            vendors.Add(new VendorModel
            {
                ImageName = "brave_logo",
                VendorName = "Brave Health",
                VisitCost = new LocalizedString("BehavioralHealth_Vendor_PillText", isMedicaidDsnpHarp ? "$0" : braveCostShare),
                WaitTime = new LocalizedString("BehavioralHealth_Brave_AppointmentTimeframe"),
                VisitImage = "video_camera",
                Description = new LocalizedString("VirtualCare_Brave_Description"),
                Attributes =
                [
                    new LocalizedString("VirtualCare_Attributes_Ages13Plus"),
                    new LocalizedString("VirtualCare_Attributes_EnglishSpanish"),
                    new LocalizedString("VirtualCare_Attributes_GroupTherapy")
                ],
                HeapEventName = "VirtualCare (Mobile) - Click - Brave Card",
                HeapUXTarget = "core_virtual-care_brave-card"
            });

            // Array is added for New York members who are employer-group, have a Medicare plan, or
            // are on the Essential Plan line of business. Its price always comes from config and
            // is not zeroed by the Medicaid flag.
            if (isEmployer || hasMedicarePlan || Family?.LOB == LineOfBusiness.EssentialPlan)
            {
                vendors.Add(new VendorModel
                {
                    ImageName = "array_icon",
                    VendorName = "Array",
                    VisitCost = new LocalizedString("BehavioralHealth_Vendor_PillText", arrayCostShare),
                    WaitTime = new LocalizedString("BehavioralHealth_Array_AppointmentTimeframe"),
                    VisitImage = "video_camera",
                    Description = new LocalizedString("BehavioralHealth_Array_ServiceDescription"),
                    Attributes =
                    [
                        new LocalizedString("BehavioralHealth_5_Plus_AgeRequirement"),
                        new LocalizedString("BehavioralHealth_Multilingual"),
                        new LocalizedString("BehavioralHealth_7_DaysAWeek")
                    ],
                    HeapEventName = "VirtualCare (Mobile) - Click - Array Card",
                    HeapUXTarget = "core_virtual-care_array-card"
                });
            }
        }

        // Valera is the only vendor offered in Vermont as well as New York.
        if (isNewYork || isVermont)
        {
            vendors.Add(new VendorModel
            {
                ImageName = "valera_logo",
                VendorName = "Valera",
                VisitCost = new LocalizedString("BehavioralHealth_Vendor_PillText", isMedicaidDsnpHarp ? "$0" : valeraCostShare),
                VisitImage = "video_camera",
                Description = new LocalizedString("VirtualCare_Valera_Description"),
                Attributes =
                [
                    new LocalizedString("VirtualCare_Attributes_Ages12Plus"),
                    new LocalizedString("VirtualCare_Attributes_Multilingual"),
                    new LocalizedString("VirtualCare_Attributes_InAppMessaging")
                ],
                HeapEventName = "VirtualCare (Mobile) - Click - Valera Card",
                HeapUXTarget = "core_virtual-care_valera-card"
            });
        }

        // Amwell is added for every member. Its price uses the config value only when the family
        // has a cost share and is "$0" otherwise; the Medicaid flag plays no part.
        vendors.Add(new VendorModel
        {
            ImageName = "amwell_icon",
            VendorName = "Amwell",
            VisitCost = new LocalizedString("BehavioralHealth_Vendor_PillText", hasCostShare ? amwellCostShare : "$0"),
            VisitImage = "video_camera",
            WaitTime = new LocalizedString("BehavioralHealth_Amwell_AppointmentTimeframe"),
            Description = new LocalizedString("BehavioralHealth_Amwell_ServiceDescription"),
            Attributes =
            [
                new LocalizedString("BehavioralHealth_10_Plus_AgeRequirement"),
                new LocalizedString("BehavioralHealth_Multilingual")
            ],
            HeapEventName = "VirtualCare (Mobile) - Click - Amwell Behavioral Health Card",
            HeapUXTarget = "core_virtual-care_amwell-behavioral-health-card"
        });

        // Because Amwell is always added, the count is at least 1. Example: a member outside New
        // York and Vermont gets only Amwell, so the section shows but horizontal scrolling is off.
        // A New York Medicaid member who is not employer-group gets aptihealth, Brave Health,
        // Valera and Amwell, which is four cards, so scrolling is on.
        ShowTherapyAndMedicationSection = vendors.Count > 0;
        CanScrollHorizontally = vendors.Count > 1;
        ShowTherapyAndMedicationSection = vendors.Count > 0;
        CanScrollHorizontally = vendors.Count > 1;

        // OrderBy is a stable sort keyed on the position in VendorPriority, so cards follow that
        // list whatever order they were added in.
        vendors = [.. vendors.OrderBy(v => Array.IndexOf(VendorPriority, v.VendorName))];

        TherapyAndMedicationVendors = new ObservableCollection<VendorModel>(vendors);
    }

    public override void OnViewAppearing()
    {
        base.OnViewAppearing();

        // We want to show a loading screen while we get data from the vendors.
        // Vendor data may affect the visibility of the Therapy and Medication section,
        // so we need to wait until we have all vendor data before allowing the page to show.
        IsLoading = true;
    }

    /// <summary>
    /// Logs the page-view analytics event for this page.
    /// </summary>
    protected override void LogPageViewAnalyticsEvent() => LogAnalyticsEvent(
        eventName: "VirtualCare (Mobile) - View - Behavioral Health Page",
        eventUXTarget: "core_virtual-care_behavioral-health-page-view");

    /// <summary>
    /// Logs the analytics event for the back arrow on this page.
    /// </summary>
    protected override void LogBackButtonAnalyticsEvent() => LogAnalyticsEvent(
        eventName: "VirtualCare (Mobile) - View - Behavioral Health Page Back Arrow",
        eventUXTarget: "core_virtual-care_behavioral-health-page-back-arrow");

    /// <summary>
    /// Reads a vendor's price text from config by key. A null, empty or whitespace value falls back
    /// to defaultValue. For example, an unset "ValeraCostShare" shows as "$0".
    /// </summary>
    private string GetCostShareValue(string vendor, string defaultValue = "$0")
    {
        var value = _configService.GetSettingValue<string>(vendor);
        // The returned text is shown as-is in the price pill, so config values are expected to be
        // display-ready strings.
        return string.IsNullOrWhiteSpace(value) ? defaultValue : value;
    }

    /// <summary>
    /// Builds the therapy list first, then sets the two single-vendor cards. Both single cards are
    /// only ever assigned here, never cleared, so a condition that fails leaves the property as it
    /// was.
    /// </summary>
    private void LoadVendorCards()
    {
        LoadTherapyAndMedicationVendors();

        var isMedicaidDsnpHarp = Family?.IsMedicaidDsnpHarp ?? false;
        var state = Family?.ContactInformation?.State ?? string.Empty;
        // Both values are read even when the state check below fails and the cards are never
        // built.
        var charlieHealthCostShare = GetCostShareValue("CharlieHealthCostShare");
        var opheliaCostShare = GetCostShareValue("OpheliaCostShare");

        // Comparing a nullable bool with false means a null Family, or an unknown Medicare status,
        // gives no Charlie Health card.
        if (Family?.HasMedicalMedicarePlan == false && state == NewYork)
        {
            IntensiveOutpatientTherapyVendor = new VendorModel
            {
                ImageName = "charlie_health_logo",
                VendorName = "Charlie Health",
                VisitCost = new LocalizedString("VirtualCare_PerVisit", isMedicaidDsnpHarp ? "$0" : charlieHealthCostShare),
                VisitImage = "video_camera",
                VisitType = new LocalizedString("VirtualCare_VideoCall"),
                WaitTime = new LocalizedString("VirtualCare_Card_ResponseTime_Start_little_24hr"),
                Description = new LocalizedString("VirtualCare_IntensiveOutpatientTherapy_CharlieHealthOverview"),
                Attributes =
                [
                    new LocalizedString("VirtualCare_Attributes_Ages11_64"),
                    new LocalizedString("VirtualCare_Attributes_Multilingual")
                ],
                HeapEventName = "VirtualCare (Mobile) - Click - Charlie Card",
                HeapUXTarget = "core_virtual-care_charlie-card"
            };
        }

        // Only the state matters here; Medicare status does not affect whether Ophelia is shown.
        if (state == NewYork)
        {
            OpioidAddictionTreatmentVendor = new VendorModel
            {
                ImageName = "ophelia_logo",
                VendorName = "Ophelia",
                VisitCost = new LocalizedString("VirtualCare_PerMonth", isMedicaidDsnpHarp ? "$0" : opheliaCostShare),
                VisitImage = "video_camera",
                VisitType = new LocalizedString("VirtualCare_VideoCall"),
                WaitTime = new LocalizedString("VirtualCare_Card_ResponseTime_Start_24hr"),
                Description = new LocalizedString("VirtualCare_OpioidAddictionTreatment_OpheliaOverview"),
                Attributes =
                [
                    new LocalizedString("VirtualCare_Attributes_Ages18Plus")
                ],
                HeapEventName = "VirtualCare (Mobile) - Click - Ophelia Card",
                HeapUXTarget = "core_virtual-care_ophelia-card"
            };
        }
    }
}
