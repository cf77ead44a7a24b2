/*
 * Drives the member dashboard. InitializeAsync loads the family, reads the logged-in user's first
 * name and the alert settings from config, then builds the tabs and the footer menu. Tabs and
 * footer are built only while TabItems is empty, so later calls refresh only the inbox count and
 * the alert. Each tab holds a lazy view resolved from the service provider. Every footer item
 * carries the same FooterItemTapped command with its route as the parameter. Computed badge and
 * alert properties are raised by the partial change hooks, because they have no backing fields of
 * their own.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Devices;
using Bradadex.Config.Api.Client.Abstractions;
using Bradadex.Member.Mobile.Controls;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Dashboard;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Authentication;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Member.Mobile.Views;

namespace Bradadex.Member.Mobile.ViewModels;

/// <summary>
/// The member dashboard: one tab per plan type of the family (a CHP head of household gets its own
/// tab only), the inbox badge, the footer menu and the global alert from the config.
/// </summary>
public partial class DashboardViewModel : ViewModelBase
{
    /// <summary>
    /// Exposed through MaximumPrimaryFooterIcons. BuildFooter never trims its list to this number
    /// and can add up to seven primary items.
    /// </summary>
    private const int MaximumPrimaryIcons = 4;

    /// <summary>
    /// Used only by Tab to resolve each tab's lazy view.
    /// </summary>
    private readonly IServiceProvider _serviceProvider;
    private readonly IDeviceDisplay _deviceDisplay;
    private readonly IConfigService _configService;
    private readonly ISecureMessageService _secureMessageService;
    private readonly IBradenoAuthenticationService _authenticationService;

    [ObservableProperty]
    private ObservableCollection<TabItems> _tabItems = [];

    [ObservableProperty]
    private TabItems _selectedTabItem;

    [ObservableProperty]
    private double _tabWidth;

    [ObservableProperty]
    private bool _isTabBarVisible;

    [ObservableProperty]
    private bool _isFooterOpen;

    [ObservableProperty]
    private ObservableCollection<DashboardFooterMenuItem> _primaryFooterMenuItems = [];

    [ObservableProperty]
    private ObservableCollection<DashboardFooterMenuItem> _secondaryFooterMenuItems = [];

    [ObservableProperty]
    private int _unreadMessageCount;

    [ObservableProperty]
    private string _loggedInUserFirstName;

    /// <summary>
    /// The page of the dashboard alert, while the config's alert switches turn it on.
    /// </summary>
    [ObservableProperty]
    private string _globalMessageUrl;

    public int MaximumPrimaryFooterIcons => MaximumPrimaryIcons;

    /// <summary>
    /// Computed with no backing field, so it is notified through OnUnreadMessageCountChanged below.
    /// </summary>
    public bool ShowRightImageBadge => UnreadMessageCount > 0;

    /// <summary>
    /// Computed with no backing field; OnGlobalMessageUrlChanged raises its change notification.
    /// </summary>
    public bool IsGlobalMessageVisible => !string.IsNullOrWhiteSpace(GlobalMessageUrl);

    public DashboardViewModel(
        IServiceProvider serviceProvider,
        IDeviceDisplay deviceDisplay,
        IConfigService configService,
        ISecureMessageService secureMessageService,
        IBradenoAuthenticationService authenticationService,
        ICommunicationService communicationService,
        INavigationService navigationService,
        IFamilyService familyService,
        IAnalyticsService analyticsService,
        ITestableLogger<DashboardViewModel> logger)
        : base(communicationService, logger, navigationService, familyService, analyticsService)
    {
        _serviceProvider = serviceProvider;
        _deviceDisplay = deviceDisplay;
        _configService = configService;
        _secureMessageService = secureMessageService;
        _authenticationService = authenticationService;
    }

    /// <summary>
    /// Without this hook, a binding to ShowRightImageBadge would not update when the unread count
    /// changes.
    /// </summary>
    partial void OnUnreadMessageCountChanged(int value) => OnPropertyChanged(nameof(ShowRightImageBadge));

    partial void OnGlobalMessageUrlChanged(string value) => OnPropertyChanged(nameof(IsGlobalMessageVisible));

    /// <summary>
    /// Tabs and footer are built once; the inbox badge and the alert are refreshed on every call.
    /// </summary>
    public override async Task InitializeAsync()
    {
        try
        {
            IsLoading = true;
            await FetchFamilyAsync();
            LoggedInUserFirstName = _authenticationService.CurrentlyLoggedInUser?.FirstName;
            // The alert is shown only when DashboardAlertEnabled parses as a boolean true. For
            // example, "True" uses DashboardAlertUrl, while "yes", an empty value or a missing
            // setting sets null and hides the alert.
            var alert = _configService.GetSettingValue<AlertManagement>(nameof(AlertManagement));
            GlobalMessageUrl = bool.TryParse(alert?.DashboardAlertEnabled, out var alertEnabled) && alertEnabled ? alert.DashboardAlertUrl : null;

            // Guards the one-time build: BuildTabs always yields at least one tab, so later calls
            // skip it. Family changes after the first build do not rebuild tabs or footer.
            if (TabItems.Count == 0)
            {
                TabItems = new ObservableCollection<TabItems>(BuildTabs());
                SelectedTabItem = TabItems.FirstOrDefault();
                // A single tab hides the bar. That happens for a CHP head of household, or for a
                // family with no medical, dental or vision plan type, which gets only Home.
                IsTabBarVisible = TabItems.Count > 1;
                // Width comes from the shared constant helper for the tab count; without a display
                // service it stays 0.
                TabWidth = _deviceDisplay is null ? 0 : Constants.GetCalculatedTabWidth(_deviceDisplay, TabItems.Count);
                BuildFooter();
            }

            // Runs on every call, after the one-time build, so returning to the dashboard updates
            // the badge.
            await RefreshUnreadMessageCountAsync();
        }
        catch (Exception ex)
        {
            LogError(ex.Message, ex);
            ShowApiError = true;
        }
        finally
        {
            IsLoading = false;
        }
    }

    /// <summary>
    /// Home, then Medical and Pharmacy for a medical plan, Dental, Vision, and Well-Being (the
    /// Medicare one for a Medicare medical plan) when the feature is on.
    /// </summary>
    private IEnumerable<TabItems> BuildTabs()
    {
        // Short-circuits with a single tab, so none of the plan-type tabs below are built.
        if (Family?.IsCHPHOH == true)
        {
            yield return Tab<ChphohLazyView>("Home_Title", "Chphoh");
            yield break;
        }

        // Abbreviations are upper-cased so "m" also counts as medical. A null Family gives an
        // empty list and only the Home tab.
        var planTypes = Family?.PlanTypes.Select(p => p.Abbreviation?.ToUpperInvariant()).ToList() ?? [];
        var hasMedical = planTypes.Contains("M");

        yield return Tab<HomeLazyView>("Home_Title", nameof(TabType.Home));
        if (hasMedical)
        {
            yield return Tab<MedicalLazyView>("Common_Medical", nameof(TabType.Medical));
            yield return Tab<PharmacyLazyView>("Common_Pharmacy", nameof(TabType.Pharmacy));
        }
        if (planTypes.Contains("D"))
            yield return Tab<DentalLazyView>("Common_Dental", nameof(TabType.Dental));
        if (planTypes.Contains("V"))
            yield return Tab<VisionLazyView>("Common_Vision", nameof(TabType.Vision));
        // Family is not null here: hasMedical can be true only when Family supplied plan types.
        if (hasMedical && _configService.GetFeatureValue("wellBeing"))
        {
            yield return Family.HasMedicalMedicarePlan
                ? Tab<WellBeingMedicareLazyView>("Common_WellBeing", nameof(TabType.WellBeing))
                : Tab<WellBeingLazyView>("Common_WellBeing", nameof(TabType.WellBeing));
        }
    }

    /// <summary>
    /// GetRequiredService throws when the lazy view type is not registered, which fails the whole
    /// InitializeAsync into ShowApiError.
    /// </summary>
    private TabItems Tab<TLazyView>(string titleKey, string name) where TLazyView : BaseLazyView<ContentView> => new()
    {
        Title = new LocalizedString(titleKey),
        ShowIcon = false,
        AutomationId = $"tab_Dashboard_{name}",
        LazyView = _serviceProvider.GetRequiredService<TLazyView>()
    };

    private void BuildFooter()
    {
        // The footer decides medical from HasActiveOrTermedMedicalPlan, whereas the tabs use the
        // "M" plan-type abbreviation.
        var hasMedical = Family?.HasActiveOrTermedMedicalPlan == true;
        var primary = new List<DashboardFooterMenuItem>
        {
            FooterItem("Dashboard_IDCards", "IdCardPage", "id_card", 1),
            FooterItem("Dashboard_DocumentCenter", "DocumentCenterPage", "document_center", 2)
        };
        if (hasMedical && _configService.GetFeatureValue("drugCostPharmacySearch"))
        {
            primary.Add(FooterItem("Dashboard_FindPharmacy", "PharmacySearchPage", "find_pharmacy", 3));
            primary.Add(FooterItem("Dashboard_EstimateRxCosts_Short", "DrugCostAndPharmacySearchPage", "estimate_rx_costs", 4));
        }
        // The abbreviation is compared exactly here, without the upper-casing BuildTabs applies.
        if (Family?.PlanTypes.Any(p => p.Abbreviation == "D") == true)
            primary.Add(FooterItem("Dashboard_FindDentist", "FindDentistPage", "find_dentist", 5));
        // Added late but given order 0, the lowest number among the primary items.
        if (hasMedical)
            primary.Add(FooterItem("FindCare", "FindCarePage", "find_care", 0));
        if (hasMedical && _configService.GetFeatureValue("estimateTreatmentCosts"))
            primary.Add(FooterItem("EstimateTreatmentCostsPage_HeaderText", "EstimateCostPage", "estimate_cost", 6));

        // Sorted with DashboardFooterMenuItem's default comparer. The primary items carry orders 0
        // to 6, while the secondary items get null.
        PrimaryFooterMenuItems = new ObservableCollection<DashboardFooterMenuItem>(primary.OrderBy(i => i));
        SecondaryFooterMenuItems =
        [
            FooterItem("Dashboard_ProfileAndSettings", "ProfilePage", "profile", null),
            FooterItem("Dashboard_OtherHelp", PageNameConstants.ContactUsPage, "other_help", null)
        ];
    }

    /// <summary>
    /// Title and icon title use the same resource key. The route is both the command parameter and
    /// part of the automation id, for example "btn_DashboardFooter_IdCardPage".
    /// </summary>
    private DashboardFooterMenuItem FooterItem(string titleKey, string route, string icon, int? order) => new()
    {
        Title = new LocalizedString(titleKey),
        IconTitle = new LocalizedString(titleKey),
        Icon = icon,
        TabBarOrder = order,
        AutomationId = $"btn_DashboardFooter_{route}",
        Command = FooterItemTappedCommand,
        CommandParameter = route
    };

    private async Task RefreshUnreadMessageCountAsync()
    {
        // With no family or with secure messaging off, the previous count is kept rather than
        // reset.
        if (Family is null || !_configService.GetFeatureValue("secureMessaging"))
            return;

        var inbox = await _secureMessageService.GetInboxThreads(Family);
        // Counts threads flagged with a new message; any null along the chain gives 0, which hides
        // the badge.
        UnreadMessageCount = inbox?.Data?.Threads?.Values?.Count(t => t.HasNewMessage == true) ?? 0;
    }

    [RelayCommand]
    private void SelectedTabChanged(TabItems tabItem)
    {
        SelectedTabItem = tabItem;
        // The analytics label embeds the tab's automation id, for example "tab_Dashboard_Medical".
        LogAnalyticsEvent($"Dashboard (Mobile) - Click - {tabItem?.AutomationId} Tab", "core_dashboard_tab-click");
    }

    [RelayCommand]
    private Task FooterItemTapped(string route)
    {
        // The drawer is closed before navigating. Routes other than the dentist search pass null
        // parameters.
        IsFooterOpen = false;
        // Find dentist shows the commercial or the Medicare FAQ, and the ASO member's guide, by the member's plans.
        return GoToAsync(route, route != "FindDentistPage" ? null : new Dictionary<string, object>
        {
            { NavigationParametersConstants.IsFromCommercialDental, Family?.HasCommercialDentalPlan == true },
            { NavigationParametersConstants.IsASOMember, Family?.HasActiveASOMemberPlan == true }
        });
    }

    [RelayCommand]
    private void HideBottomDrawer(object footerView) => IsFooterOpen = false;

    [RelayCommand]
    private Task GoToProfile() => GoToAsync("ProfilePage");

    [RelayCommand]
    private Task Inbox()
    {
        LogAnalyticsEvent("Dashboard (Mobile) - Click - Secure Messaging Icon", "core_dashboard_secure-messaging-click");
        return GoToAsync("MessagesPage");
    }

    protected override void LogPageViewAnalyticsEvent() => LogAnalyticsEvent("Dashboard (Mobile) - View - Dashboard", "core_dashboard_view");
}
