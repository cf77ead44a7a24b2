/*
 * Shows a configured page in a web view. ApplyQueryAttributes reads the page type from the
 * navigation query and, for vendor types, takes the address and loading text from VendorPages and
 * config. InitializeAsync turns the loading screen on, refreshes the SSO session, then hands the
 * address to the web view on the main thread. The loading screen goes off when WebViewNavigated is
 * called, or at once if initialization throws.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data;

namespace Bradadex.Member.Mobile.ViewModels;

/// <summary>
/// Shows a vendor or sign-in page in a web view. The page type (query "BaseWebViewPageType")
/// picks the address from config; the SSO session is made valid before the address is loaded.
/// </summary>
public partial class BaseWebViewViewModel : ViewModelBase
{
    /// <summary>
    /// Only the types keyed in VendorPages get an address and loading text here; for None,
    /// SignInDetails, UpdateEmail, UpdatePassword, UpdateMFA and Instamed this class sets neither.
    /// </summary>
    public enum BaseWebViewPageType
    {
        None,
        SignInDetails,
        UpdateEmail,
        UpdatePassword,
        UpdateMFA,
        Instamed,
        CVS,
        CheckOrderStatus,
        RefillCVS,
        DrugList,
        FindADoctor,
        EstimateTreatmentCosts,
        EyeMed,
        Eyemed,
        EyeMedMedicare,
        Vsp,
        NationsBenefits,
        Alegeus,
        Vitality
    }

    /// <summary>
    /// Config setting holding each vendor page's address, and the loading screen text key.
    /// </summary>
    static readonly Dictionary<BaseWebViewPageType, (string Setting, string LoadingText)> VendorPages = new()
    {
        [BaseWebViewPageType.CVS] = ("CvsUrl", "Pharmacy_SSO_Loading_Text"),
        [BaseWebViewPageType.CheckOrderStatus] = ("CheckOrderStatusUrl", "Pharmacy_SSO_Loading_Text"),
        [BaseWebViewPageType.RefillCVS] = ("RefillCVSUrl", "Pharmacy_SSO_Loading_Text"),
        [BaseWebViewPageType.DrugList] = ("CvsDrugListUrl", "Pharmacy_SSO_Loading_Text"),
        [BaseWebViewPageType.FindADoctor] = ("FindADrUrl", "FindCare_Loading_Text"),
        [BaseWebViewPageType.EstimateTreatmentCosts] = ("TreatmentCostsUrl", "EstimateTreatmentCosts_Loading_Text"),
        [BaseWebViewPageType.EyeMed] = ("CommercialEyeMedUrl", "Vision_SSO_Loading_Text"),
        [BaseWebViewPageType.Eyemed] = ("CommercialEyeMedUrl", "Vision_SSO_Loading_Text"),
        [BaseWebViewPageType.EyeMedMedicare] = ("MedicareEyeMedUrl", "Vision_SSO_Loading_Text"),
        [BaseWebViewPageType.Vsp] = ("MedicareEyeMedUrl", "Vision_SSO_Loading_Text"),
        [BaseWebViewPageType.NationsBenefits] = ("NationsBenefitsUrl", "BenefitsAndCoverage_NationsBenefits_SSO_Loading_Text"),
        [BaseWebViewPageType.Alegeus] = ("AlegeusUrl", "BenefitsAndCoverage_SpendingAccountsLoadingText"),
        [BaseWebViewPageType.Vitality] = ("VitalityUrl", "WellBeing_Vitality_SSO_Loading_Text"),
    };

    protected readonly IWebViewService _webViewService;
    protected readonly IMainThreadService _mainThreadService;
    protected readonly IConfigService _configService;

    /// <summary>
    /// Set for any enum value in the query, even one with no VendorPages entry.
    /// </summary>
    [ObservableProperty]
    private BaseWebViewPageType _pageType;

    [ObservableProperty]
    private LocalizedString _pageTitle = LocalizedString.Empty;

    /// <summary>
    /// Default loading text key, replaced by the vendor's key when the page type has a VendorPages
    /// entry.
    /// </summary>
    [ObservableProperty]
    private LocalizedString _loadingTopText = new("Common_Loading");

    [ObservableProperty]
    private LocalizedString _loadingBottomText = LocalizedString.Empty;

    /// <summary>
    /// Stays unset unless a VendorPages entry matched or other code assigns it.
    /// </summary>
    [ObservableProperty]
    private string _webViewUrl;

    [ObservableProperty]
    private WebViewSource _webViewSource;

    public BaseWebViewViewModel(
        INavigationService navigationService,
        IWebViewService webViewService,
        IMainThreadService mainThreadService,
        IConfigService configService,
        ICommunicationService communicationService,
        ITestableLogger<BaseWebViewViewModel> logger,
        ILocalizationManager localizationManager)
        : base(communicationService, logger, navigationService)
    {
        _webViewService = webViewService;
        _mainThreadService = mainThreadService;
        _configService = configService;
    }

    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        // The query value must be the enum itself; its name as a string, such as "CVS", fails the
        // type test and leaves every property at its default.
        if (query.TryGetValue(nameof(BaseWebViewPageType), out var value) && value is BaseWebViewPageType pageType)
        {
            PageType = pageType;
            if (VendorPages.TryGetValue(pageType, out var page))
            {
                // Some types share a setting. For example, EyeMed and Eyemed both read
                // CommercialEyeMedUrl, and Vsp and EyeMedMedicare both read MedicareEyeMedUrl.
                // Vitality reads VitalityUrl with the text key
                // WellBeing_Vitality_SSO_Loading_Text.
                WebViewUrl = _configService.GetSettingValue<string>(page.Setting);
                LoadingTopText = new LocalizedString(page.LoadingText);
            }
        }
    }

    /// <summary>
    /// Makes the SSO session valid (so the vendor sees the signed-in member), then loads the page.
    /// </summary>
    public override async Task InitializeAsync()
    {
        IsLoading = true;
        try
        {
            // A refresh that answers false is only logged; the page still loads, possibly without
            // the member signed in at the vendor.
            if (!await _webViewService.GetValidSSOSession())
                Logger?.LogInformation($"The SSO session could not be refreshed for {PageType}");
            NavigateToWebViewSource();
        }
        catch (Exception ex)
        {
            // Only this path turns the loading screen off here; on success it stays on until
            // WebViewNavigated.
            LogError("Opening the web view failed", ex);
            IsLoading = false;
        }
    }

    /// <summary>
    /// Loads WebViewUrl in the web view; an invalid address leaves the source unchanged.
    /// </summary>
    protected void NavigateToWebViewSource()
    {
        // The source is set through the main thread, so its property-changed notification reaches
        // the bound view on that thread.
        if (_webViewService.IsValidUri(WebViewUrl))
            _mainThreadService.BeginInvokeOnMainThread(() => WebViewSource = new UrlWebViewSource { Url = WebViewUrl });
    }

    /// <summary>
    /// The page has loaded (or failed to): the loading screen hides.
    /// </summary>
    public virtual void WebViewNavigated(WebNavigatedEventArgs e)
    {
        // Called for both successful and failed navigation, so either outcome hides the loading
        // screen.
        IsLoading = false;
    }
}
