/*
 * Drives a details page for one virtual care option. Navigation query values supply the page type
 * and a vendor card, and initialization turns them into a care-type model, title, pill color, cost
 * text and tooltip. The primary button then either starts an in-app visit flow, opens an affiliate
 * app or opens an external link, logging an analytics event first. IsLoading is set when the view
 * appears and cleared only at the end of InitializeAsync, and both button commands return early
 * while it is set. Secondary-button visibility is recomputed after initialization and whenever the
 * base reports a session change.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Networking;
using Bradadex.Member.Mobile.Extensions;
using Bradadex.Member.Mobile.Helpers;
using Bradadex.Member.Mobile.Messages;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Sentry.Protocol;
using StringComparison = System.StringComparison;

namespace Bradadex.Member.Mobile.ViewModels;

public partial class VirtualCareTypeDetailsV2ViewModel : VirtualCareViewModelBase
{
    /// <summary>
    /// Used only by the OpenVendor overload that takes an AffiliateApp.
    /// </summary>
    private readonly IAppStoreServices appStoreServices;
    /// <summary>
    /// Used only by the OpenVendor overload that takes a URL string.
    /// </summary>
    private readonly ILauncher launcher;

    /// <summary>
    /// The toolkit generates a PillColor property that raises change notifications; the value is
    /// resolved from a resource key in SetPillColor.
    /// </summary>
    [ObservableProperty] 
    private Color _pillColor;

    [ObservableProperty] 
    private LocalizedString _pageTitle;

    [ObservableProperty] 
    private LocalizedString _virtualCostText;

    [ObservableProperty] 
    private LocalizedString _toolTipText;

    /// <summary>
    /// Built in SetVirtualCareModelData from the vendor card. It stays null when the card has no
    /// vendor name, and then both button commands do nothing and no secondary action is shown.
    /// </summary>
    [ObservableProperty] 
    private VirtualCareCareTypeModel? _virtualCareTypeModel;

    [ObservableProperty] 
    private VendorModel? _vendorCardModel;

    /// <summary>
    /// Raw page-type string from the "VirtualCareType" query key. SetPageTitle matches it exactly,
    /// while the other setters compare it with OrdinalIgnoreCase.
    /// </summary>
    [ObservableProperty] 
    private string? _pageType;

    /// <summary>
    /// Bound visibility of the secondary button, kept in step by SetHasSecondaryAction.
    /// </summary>
    [ObservableProperty] 
    private bool _hasSecondaryAction = false;

    public VirtualCareTypeDetailsV2ViewModel(IAnalyticsService analyticsService,
        IBackgroundService backgroundService,
        ICommunicationService communicationService,
        IConnectivity connectivity,
        ITestableLogger<VirtualCareTypeDetailsV2ViewModel> logger,
        IMessengerWrapper messengerWrapper,
        INavigationService navigationService,
        IConfigService configService,
        IFamilyService familyService,
        ISytanixService sytanixService,
        IWebViewService webViewService, 
        IAppStoreServices appStoreServices, 
        ILauncher launcher) : 
        base(analyticsService, backgroundService, communicationService, connectivity, sytanixService, webViewService,
            logger, messengerWrapper, navigationService, configService, familyService)
   {
        this.appStoreServices = appStoreServices;
        this.launcher = launcher;

        // Starts the three text properties as empty strings so bindings show nothing until
        // InitializeAsync fills them in.
        PageTitle = LocalizedString.Empty;
        VirtualCostText = LocalizedString.Empty;
        ToolTipText = LocalizedString.Empty;
    }

    [RelayCommand]
    private async Task ButtonClick()
    {
        // IsLoading is true from OnViewAppearing until InitializeAsync finishes, so taps before
        // the model is built are ignored.
        if (IsLoading)
            return;

        if (VirtualCareTypeModel == null)
            return;

        // The five general care types fall through to a bare break, so they take no action here.
        // Vendor-specific types log an event and then open an app or link, and only the Sytanix
        // type starts the in-app visit flow.
        switch (VirtualCareTypeModel.VirtualCareType)
        {
            case VirtualCareType.UrgentCare:
            case VirtualCareType.EverydayCare:
            case VirtualCareType.PediatricAdolescentCare:
            case VirtualCareType.BehavioralHealthCare:
            case VirtualCareType.PregnancyDoulaSupport:
                break;
            case VirtualCareType.NutritionAndDiet:
                await OpenVendor("VirtualCare (Mobile) - Click - Nutrition and Diet Start With MyVisitNow Button",
                    "core_virtual-care_nutrition-and-diet-start-with-myvisitnow-button",
                    AffiliateApps.MyVisitNow);
                break;
            case VirtualCareType.MenopauseCare:
                await OpenVendor("VirtualCare (Mobile) - Click - Menopause Care Go to Elektra Button",
                    "core_virtual-care_menopause-care-go-to-elektra-button", "https://www.elektrahealth.com/lp/bradadex/");
                break;
            case VirtualCareType.Ophelia:
                await OpenVendor("VirtualCare (Mobile) - Click - Go to Ophelia Button",
                    "core_virtual-care_go-to-ophelia-button", "https://my.ophelia.com/welcome");
                break;
            case VirtualCareType.ArrayHealth:
                await OpenVendor("VirtualCare (Mobile) - Click - Go to Array Button",
                    "core_virtual-care_go-to-array-button",
                    "https://mychart.keycare.org/MyChart/app/providers/search?utm_source=ArrayBC&utm_medium=Website&utm_campaign=Patient%7CArrayBC+Patient");
                break;
            case VirtualCareType.AptiHealth:
                await OpenVendor("VirtualCare (Mobile) - Click - Go to Apti Button",
                    "core_virtual-care_go-to-apti-button", "https://home.aptihealth.com/auth/self-signup/primary");
                break;
            case VirtualCareType.Valera:
                await OpenVendor("VirtualCare (Mobile) - Click - Go to Valera Button",
                    "core_virtual-care_go-to-valera-button", "https://www.valerahealth.com/");
                break;
            case VirtualCareType.BraveHealth:
                await OpenVendor("VirtualCare (Mobile) - Click - Go to Brave Button",
                    "core_virtual-care_go-to-brave-button", "https://bebravehealth.com/newpatient/");
                break;
            case VirtualCareType.Amwell:
                // One vendor type serves two pages: when PageType equals "Little Footprints"
                // ignoring case, the lactation event name and target are used, otherwise the
                // behavioral-health ones. Either way the same affiliate app is opened.
                await OpenVendor(PageType?.Equals("Little Footprints", StringComparison.OrdinalIgnoreCase) == true
                        ? "VirtualCare (Mobile) - Click - Go to Amwell Lactation Button"
                        : "VirtualCare (Mobile) - Click - Amwell Behavioral Health Schedule Visit Button",
                    PageType?.Equals("Little Footprints", StringComparison.OrdinalIgnoreCase) == true
                        ? "core_virtual-care_go-to-amwell-lactation-button"
                        : "core_virtual-care_amwell-behavioral-health-schedule-visit-button",
                    AffiliateApps.MyVisitNow);
                break;
            case VirtualCareType.Charlie:
                await OpenVendor("VirtualCare (Mobile) - Click - Go to Charlie Button",
                    "core_virtual-care_go-to-charlie-button", "https://www.charliehealth.com/");
                break;
            case VirtualCareType.Galileo:
                await OpenVendor("VirtualCare (Mobile) - Click - Everyday Health Care Talk to Doctor Button",
                    "core_virtual-care_everyday-healthcare-talk-to-doctor-button",
                    "https://galileohealth.com/dl/welcome?partner-id=bradadex");
                break;
            case VirtualCareType.Mae:
                await OpenVendor("VirtualCare (Mobile) - Click - Pregnancy Doula Support Schedule Visit Button",
                    "core_virtual-care_pregnancy-doula-support-schedule-visit-button", "https://www.meetmae.com/login");
                break;
            case VirtualCareType.Sytanix:
                await StartVisit("VirtualCare (Mobile) - Click - Urgent Care Start Your Visit Button",
                    "core_virtual-care_urgent-care-start-your-visit-button");
                break;
            case VirtualCareType.CorporateLactationServices:
                await OpenVendor("VirtualCare (Mobile) - Click - Go to CLS Button",
                    "core_virtual-care_go-to-cls-button", "https://bradadex.comprehensivelactation.com/");
                break;
        }
    }

    [RelayCommand]
    private async Task SecondaryButtonClicked()
    {
        if (IsLoading)
            return;

        if (VirtualCareTypeModel == null)
            return;

        // Only these two types have a secondary action. This matches SetHasSecondaryAction, which
        // hides the button for every other type.
        switch (VirtualCareTypeModel.VirtualCareType)
        {
            case VirtualCareType.UrgentCare:
            case VirtualCareType.Sytanix:
                await NavigateToSummaries();
                break;
        }
    }

    /// <summary>
    /// Logs the click, then routes by the caller's family role: dependents (and a null role) go
    /// straight to the phone number page, and everyone else picks a member first.
    /// </summary>
    private async Task StartVisit(string heapEventName, string heapUXTarget)
    {
        LogAnalyticsEvent(heapEventName, heapUXTarget);

        // The property pattern fails when Family itself is null. For example, with no family
        // loaded the else branch runs and MemberSelectPage opens.
        if (Family is { FamilyRole: "Dependent" or null })
        {
            // A null or empty Mpi is passed as string.Empty, so the query value is never null.
            await GoToAsync("VisitPhoneNumberPage", new ShellNavigationQueryParameters
            {
                { "MemberMpi", string.IsNullOrEmpty(Family.Mpi) ? string.Empty : Family.Mpi}
            });
        }
        else
        {
            // Passes the page type on, with null turned into an empty string, so the next page
            // knows which care flow started the visit.
            await 
                GoToAsync("MemberSelectPage", new ShellNavigationQueryParameters { { "MemberSelectPagePrompt", MemberSelectType.AdultVisit }, { "VirtualCareType", PageType ?? string.Empty } });
        }
    }

    private async Task OpenVendor(string heapEventName, string heapUXTarget, AffiliateApp affiliateApp)
    {
        // The event is logged before the app is opened, so the click is recorded even if opening
        // fails.
        LogAnalyticsEvent(heapEventName, heapUXTarget);
        
        await appStoreServices.OpenAppAsync(affiliateApp);
    }

    private Task OpenVendor(string heapEventName, string heapUXTarget, string link)
    {
        LogAnalyticsEvent(heapEventName, heapUXTarget);
        
        // new Uri throws UriFormatException on a malformed string. Because the event is logged
        // first, it is still recorded in that case.
        return launcher.OpenAsync(new Uri(link));
    }
    
    [RelayCommand]
    private void OnTooltipExpanded()
    {
        // The CareType value, or an empty string when the model or care type is missing, is sent
        // as "Context" so tooltip events can be told apart by care type.
        var attributes = new Dictionary<string, string>
        {
            { "Context", VirtualCareTypeModel?.CareType?.Value ?? string.Empty }
        };
        
        LogAnalyticsEvent("Virtual Care (Mobile) - Click - Open Secondary Page Tooltip", "core_virtual-care_secondary-page-tooltip-open", attributes);
    }

    [RelayCommand]
    private void OnTooltipCollapsed()
    {
        var attributes = new Dictionary<string, string>
        {
            { "Context", VirtualCareTypeModel?.CareType?.Value ?? string.Empty }
        };
        
        LogAnalyticsEvent("Virtual Care (Mobile) - Click - Close Secondary Page Tooltip", "core_virtual-care_secondary-page-tooltip-close", attributes);
    }
    
    /// <summary>
    /// Only copies the values here. Derived state is built later in InitializeAsync, apart from the
    /// title, which depends only on PageType.
    /// </summary>
    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        // The base runs first so it sees the entries before the dictionary is cleared below.
        base.ApplyQueryAttributes(query);

        if (query != null)
        {
            // PageType and the title are updated only when this key is present, so a query without
            // it leaves both unchanged.
            if (query.TryGetValue("VirtualCareType", out string pageType))
            {
                PageType = pageType;
                SetPageTitle();
            }

            if (query.TryGetValue("VendorCard", out VendorModel vendorCardModel))
            {
                VendorCardModel = vendorCardModel;
            }
            
            // Empties the dictionary after reading so the same entries are not applied again on a
            // later navigation to this page.
            query.Clear();
        }
    }

    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();
        // The family is loaded before the model is built, so StartVisit can check
        // Family.FamilyRole once the button becomes active.
        await FetchFamilyAsync(true);
        
        // Order matters. SetPillColor reads VirtualCareTypeModel, so it must follow
        // SetVirtualCareModelData, and SetToolTipText reads VirtualCostText, so it must follow
        // SetCostText.
        if (!string.IsNullOrEmpty(PageType))
        {
            SetVirtualCareModelData();
            SetPillColor();
            SetCostText();
            SetToolTipText();
        }
        
        // Runs even with no PageType. The model is then null, which yields false.
        SetHasSecondaryAction();
        
        IsLoading = false;
    }

    public override void OnViewAppearing()
    {
        base.OnViewAppearing();
        // Blocks the button commands until InitializeAsync clears the flag.
        IsLoading = true;
    }

    public override async Task Back()
    {
        var attributes = new Dictionary<string, string>
        {
            { "Context", VirtualCareTypeModel?.CareType?.Value ?? string.Empty }
        };
        
        // The event is logged before the page is popped.
        LogAnalyticsEvent("VirtualCare (Mobile) - Click - Secondary Page Back Arrow", "core_virtual-care_secondary-page-back-arrow", attributes);
        await NavigationService.PopAsync();
    }

    protected override void OnIsValidSessionActiveChanged()
    {
        // Urgent care visibility follows IsValidSessionActive, so it is recomputed whenever the
        // base reports a change.
        SetHasSecondaryAction();
    }

    private void SetPageTitle()
    {
        // Uses exact, case-sensitive matches. An unlisted page type leaves PageTitle at its
        // previous value, empty by default. "Women's Care" and "Menopause Care" share one title,
        // and so do "Everyday Health Care" and "Urgent Care".
        switch (PageType)
        {
            case "Behavioral Health Care":
                PageTitle = new LocalizedString("VirtualCare_Behavioral_Health");
                break;
            case "Everyday Health Care":
                PageTitle = new LocalizedString("VirtualCare_24_7_care");
                break;
            case "Women's Care":
            case "Menopause Care":
                PageTitle = new LocalizedString("VirtualCare_Women_Health");
                break;
            case "Nutrition and Diet":
                PageTitle = new LocalizedString("VirtualCare_Nutrition");
                break;
            case "Urgent Care":
                PageTitle = new LocalizedString("VirtualCare_24_7_care");
                break;
            case "Little Footprints":
                PageTitle = new LocalizedString("VirtualCare_Little_Footprints");
                break;
        }
    }

    private void SetPillColor()
    {
        // Maps the page type to a resource key. The "Little Footprints" key depends on the vendor
        // name, and any unlisted page type uses "Transparent".
        var colorKey = PageType switch
        {
            "Behavioral Health Care" => "Primary-Pill",
            "Nutrition and Diet" => "Primary-Pill",
            "Everyday Health Care" => "AlertInfo-50",
            "Women's Care" => "Blue-50",
            "Menopause Care" => "Primary-Pill",
            "Urgent Care" => "AlertWarning-50",
            "Little Footprints" => VendorCardModel?.VendorName == "Amwell" ? "Primary-Pill" : "Blue-50",
            _ => "Transparent"
        };
        
        // This care type overrides whatever key the page type chose, so it always gets
        // "Primary-Pill".
        if (VirtualCareTypeModel?.VirtualCareType == VirtualCareType.CorporateLactationServices)
            colorKey = "Primary-Pill";

        // Colors.Transparent is passed as the default argument for the lookup.
        PillColor = ResourcesHelper.GetValue(colorKey, Colors.Transparent);
    }

    private void SetVirtualCareModelData()
    {
        var vendorName = VendorCardModel?.VendorName;
        
        // A null or blank vendor name returns without assigning, so VirtualCareTypeModel keeps its
        // previous value, which is null on first load.
        if (string.IsNullOrWhiteSpace(vendorName))
            return;
        
        // Vendor names are matched exactly and case-sensitively. Any non-blank name not listed
        // falls to the default case, which builds a behavioral-health model without the vendor
        // card.
        switch (vendorName)
        {
            case "SYTANIX":
                VirtualCareTypeModel = new SytanixVirtualCareType(VendorCardModel);
                LogAnalyticsEvent("VirtualCare (Mobile) - View - Urgent Care Page", "core_virtual-care_urgent-care-page-view");
                break;
            case "Ophelia":
                VirtualCareTypeModel = new OpheliaVirtualCareType(VendorCardModel);
                LogAnalyticsEvent("VirtualCare (Mobile) - View - Ophelia Page", "core_virtual-care_ophelia-page-view");
                break;
            case "Array":
                VirtualCareTypeModel = new ArrayHealthVirtualCareType(VendorCardModel);
                LogAnalyticsEvent("VirtualCare (Mobile) - View - Array Page", "core_virtual-care_array-page-view");
                break;
            case "aptihealth":
                VirtualCareTypeModel = new AptiHealthVirtualCareType(VendorCardModel);
                LogAnalyticsEvent("VirtualCare (Mobile) - View - Apti Page", "core_virtual-care_apti-page-view");
                break;
            case "Brave Health":
                VirtualCareTypeModel = new BraveHealthVirtualCareType(VendorCardModel);
                LogAnalyticsEvent("VirtualCare (Mobile) - View - Brave Page", "core_virtual-care_brave-page-view");
                break;
            case "Valera":
                VirtualCareTypeModel = new ValeraVirtualCareType(VendorCardModel);
                LogAnalyticsEvent("VirtualCare (Mobile) - View - Valera Page", "core_virtual-care_valera-page-view");
                break;
            case "Amwell":
                // This vendor's case splits further on PageType, ignoring case: "Nutrition and
                // Diet" and "Little Footprints" get their own models, and any other page type gets
                // the behavioral-health variant.
                if (PageType?.Equals("Nutrition and Diet", StringComparison.OrdinalIgnoreCase) == true)
                {
                    VirtualCareTypeModel = new NutritionDietVirtualCareType(VendorCardModel);
                    LogAnalyticsEvent("VirtualCare (Mobile) - View - Nutrition and Diet Page", "core_virtual-care_nutrition-and-diet-page-view");
                }
                else if (PageType?.Equals("Little Footprints", StringComparison.OrdinalIgnoreCase) == true)
                {
                    VirtualCareTypeModel = new LittleFootprintsAmwellVirtualCareType(VendorCardModel);
                    LogAnalyticsEvent("VirtualCare (Mobile) - View - Amwell Lactation Page", "core_virtual-care_amwell-lactation-page-view");
                }
                else
                {
                    VirtualCareTypeModel = new AmwellVirtualCareType(VendorCardModel);
                    LogAnalyticsEvent("VirtualCare (Mobile) - View - Amwell Behavioral Health Page", "core_virtual-care_amwell-behavioral-health-page-view");
                }
                break;
            case "Charlie Health":
                VirtualCareTypeModel = new IntensiveOutpatientTherapyCareType(VendorCardModel);
                LogAnalyticsEvent("VirtualCare (Mobile) - View - Charlie Page", "core_virtual-care_charlie-page-view");
                break;
            case "Galileo":
                VirtualCareTypeModel = new GalileoVirtualCareType(VendorCardModel);
                LogAnalyticsEvent("VirtualCare (Mobile) - View - Everyday Health Care Page", "core_virtual-care_everyday-health-care-page-view");
                break;
            case "Mae":
                VirtualCareTypeModel = new MaeVirtualCareType(VendorCardModel);
                LogAnalyticsEvent("VirtualCare (Mobile) - View - Pregnancy Doula Support Page", "core_virtual-care_pregnancy-doula-support-page-view");
                break;
            case "Elektra Health":
                VirtualCareTypeModel = new ElektraVirtualCareType(VendorCardModel);
                LogAnalyticsEvent("VirtualCare (Mobile) - View - Menopause Care Page", "core_virtual-care_menopause-care-page-view");
                break;
            case "Corporate Lactation Services":
                VirtualCareTypeModel = new CorporateLactationServicesVirtualCareType(VendorCardModel);
                LogAnalyticsEvent("VirtualCare (Mobile) - View - CLS Page", "core_virtual-care_cls-page-view");
                break;
            default:
                VirtualCareTypeModel = new BehavioralHealthVirtualCareType();
                LogAnalyticsEvent("VirtualCare (Mobile) - View - Behavioral Health Care Page", "core_virtual-care_behavioral-health-care-page-view");
                break;
        }
    }

    private void SetCostText()
    {
        // For the seven listed page types, compared ignoring case, the cost comes from the vendor
        // card. It becomes null when the card is missing.
        if (PageType?.Equals("Behavioral Health Care", StringComparison.OrdinalIgnoreCase) == true ||
            PageType?.Equals("Everyday Health Care", StringComparison.OrdinalIgnoreCase) == true ||
            PageType?.Equals("Women's Care", StringComparison.OrdinalIgnoreCase) == true ||
            PageType?.Equals("Menopause Care", StringComparison.OrdinalIgnoreCase) == true ||
            PageType?.Equals("Nutrition and Diet", StringComparison.OrdinalIgnoreCase) == true ||
            PageType?.Equals("Urgent Care", StringComparison.OrdinalIgnoreCase) == true ||
            PageType?.Equals("Little Footprints", StringComparison.OrdinalIgnoreCase) == true)
        {
            VirtualCostText = VendorCardModel?.VisitCost;
        }
        else
        {
            // Every other page type gets the generic visit-cost resource, built with the argument
            // 0.
            VirtualCostText = new LocalizedString("VirtualCare_VisitCost_Text", 0);
        }
    }

    private void SetToolTipText()
    {
        // A nullable bool: null when there is no cost text, false when the text starts with "$0"
        // and true otherwise. For example, "$0 copay" gives false, "$25" gives true, and "$0.50"
        // also gives false.
        var isOutOfPocket = !VirtualCostText?.Value.StartsWith("$0");
        
        // Only two page types set a tooltip. All others leave ToolTipText as it was, empty by
        // default.
        if (PageType?.Equals("Menopause Care", StringComparison.OrdinalIgnoreCase) == true)
        {
            ToolTipText = new LocalizedString("VirtualCare_MenopauseCare_Tooltip_Text");
        }
        else if (PageType?.Equals("Little Footprints", StringComparison.OrdinalIgnoreCase) == true)
        {
            // The tooltip is shown only for that vendor and only when the visit is known to cost
            // something. A null isOutOfPocket fails the == true check.
            if (VendorCardModel?.VendorName == "Amwell" && isOutOfPocket == true)
            {
                ToolTipText = new LocalizedString("VirtualCare_Little_Footprints_Amwell_ToolTip");
            }
        }
    }

    private void SetHasSecondaryAction()
    {
        // Also covers a null model or null button text, because the null-conditional chain passes
        // null to IsNullOrWhiteSpace. That guarantees VirtualCareTypeModel is non-null below.
        if (string.IsNullOrWhiteSpace(VirtualCareTypeModel?.SecondaryButtonText?.Value))
        {
            HasSecondaryAction = false;
            return;
        }
        
        // Only urgent care and Sytanix show the button, and only while a valid session is active,
        // matching the cases SecondaryButtonClicked handles.
        HasSecondaryAction = VirtualCareTypeModel.VirtualCareType switch
        {
            VirtualCareType.UrgentCare => IsValidSessionActive,
            VirtualCareType.Sytanix => IsValidSessionActive,
            _ => false
        };
    }
}
