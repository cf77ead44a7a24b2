/*
 * Drives the profile menu screen: on initialization it reads whether the signed-in user is a
 * non-member, fetches the family, then builds either a single-item non-member menu or the full
 * account and help menus plus a member list headed by the family's own member.
 * LoadCommunicationLanguageInfo must run before LoadMenuItems, because the language menu item's
 * subtitle reads the flag it stores. Menu items carry their target page type and analytics names,
 * which GoToPage uses to log and navigate. Logout signs out and, only on success, stops the
 * session, resets the web view session and returns to the login page.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Web;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Resources.Localization;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Authentication;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Member.Mobile.Views;
using Bradadex.Member.Mobile.Views.Profile;

namespace Bradadex.Member.Mobile.ViewModels;

public partial class ProfileViewModel : ViewModelBase
{
    private readonly IBradenoAuthenticationService _authenticationService;
    private readonly IVersionTrackingService _versionTrackingService;
		private readonly IConfigService _configService;
    private readonly IPreferences _preferences;
    private readonly IBackgroundService _backgroundService;
    private readonly IWebViewService _webViewService;
    /// <summary>
    /// Written only by LoadCommunicationLanguageInfo and read by LoadMenuItems to pick the language
    /// item's subtitle, so it stays false for non-members.
    /// </summary>
    private bool _showCommunicationLanguage;

    [ObservableProperty]
    LocalizedString _appVersion;
    [ObservableProperty]
    bool _isNonMember;

    /// <summary>
    /// Recomputed on every read, so a screen width of 400 gives a card width of 350.
    /// </summary>
    public double MemberCardWidth => Constants.ScreenWidth - 50;

    [ObservableProperty]
    IList<ProfileMenuItem> _myAccountMenuItems = [];
    [ObservableProperty]
    IList<ProfileMenuItem> _helpAndSupportMenuItems = [];
    [ObservableProperty]
    IList<Models.Member> _membersList = [];

    public ProfileViewModel(
        IAnalyticsService analyticsService,
        IBradenoAuthenticationService authenticationService,
        ICommunicationService communicationService,
        IFamilyService familyService,
        INavigationService navigationService,
        ITestableLogger<ProfileViewModel> logger,
        IVersionTrackingService versionTrackingService,
        IConfigService configService,
        IPreferences preferences,
        IBackgroundService backgroundService,
        IWebViewService webViewService) :
        base(communicationService, logger, navigationService, familyService, analyticsService)
    {
        _backgroundService = backgroundService;
        _webViewService = webViewService;
        _authenticationService = authenticationService;
        _versionTrackingService = versionTrackingService;
				_configService = configService;
        _preferences = preferences;

        // Set here so the view shows its loading state from construction until InitializeAsync
        // finishes.
        IsLoading = true;
    }

    public async override Task InitializeAsync()
    {
	    IsLoading = true;
	    IsNonMember = _authenticationService.CurrentlyLoggedInUser.IsNonMember;
        // Family is read only after this await, both for the communication language check and for
        // the member list.
        await FetchFamilyAsync();

        if (IsNonMember)
        {
            LoadNonMemberMenuItems();
        }
        else
        {
            LoadCommunicationLanguageInfo();
            LoadMenuItems();

            // With no family, MembersList keeps whatever it held before, which is the empty list
            // on first load.
            if(Family != null)
            {
	            var member = Family.ToMember();
	            var members = Family?.FilteredFamilyMembers?.ToList() ?? [];
	            // The family's own member is always first, followed by the filtered members, so
	            // two filtered members give a list of three; a null filtered list gives just the
	            // one.
	            MembersList = [member, ..members];
            }
        }

        // App version and IsLoading are set on both the member and non-member paths.
        SetAppVersion();
        IsLoading = false;
    }

    [RelayCommand]
    private Task GoToPage(ProfileMenuItem profileMenuItem)
    {
        // Analytics is logged only when both the event name and the UX target are non-blank, but
        // navigation happens either way.
        if (!string.IsNullOrWhiteSpace(profileMenuItem.HeapEventName)
        && !string.IsNullOrWhiteSpace(profileMenuItem.HeapUXTarget))
        {
            LogAnalyticsEvent(profileMenuItem.HeapEventName, profileMenuItem.HeapUXTarget);
        }
        // The page type's simple name is used as the navigation route.
        return GoToAsync(profileMenuItem.TargetPage.Name);
    }

    [RelayCommand]
    private async Task Logout()
    {
        LogAnalyticsEvent("Menu (Mobile) - Click - Sign Out Button", "core_menu_sign-out-button");

        // When sign-out reports failure, nothing else is reset and the user stays on this page;
        // only the outcome is logged.
        if (await _authenticationService.SignOutAsync(true))
        {
            // Sign-out ends the session and the web views' session too, so the next sign-in
            // starts both afresh.
            _backgroundService.StopSession();
            _webViewService.ResetWebSession();
            // The "///" prefix makes this an absolute Shell route, so the login page replaces the
            // navigation stack rather than being pushed onto it.
            await GoToAsync($"///{nameof(LoginPage)}");
            Logger.LogInformation("Log out successful");
        }
        else
        {
            Logger.LogInformation("Log out unsuccessful");
        }
    }

    protected override void LogPageViewAnalyticsEvent()
    {
        LogAnalyticsEvent("Menu (Mobile) - View - Menu", "core_menu_view");
    }

    protected override void LogBackButtonAnalyticsEvent()
    {
        LogAnalyticsEvent("Menu (Mobile) - Click - Exit Button", "core_menu_exit");
    }

    /// <summary>
    /// Builds four account items, or five when the "Multilingual" feature is on, in a fixed order
    /// that ends with the document center, plus one help item. The "ProfileAndSettings" flag is
    /// queried separately for each item and picks the V2 page when true.
    /// </summary>
    private void LoadMenuItems()
    {
        var menuItems = new List<ProfileMenuItem>
        {
            new () {
                Title = new LocalizedString(nameof(AppResources.Profile_ProfilePage_UpdateContactInformation_Title)),
                HeapEventName = "Menu (Mobile) - Click - Edit Contact Information",
                HeapUXTarget = "core_menu_edit-contact-info",
                Icon = "right_arrow",
                Subtitle = new LocalizedString(nameof(AppResources.Profile_ProfilePage_UpdateContactInformation_Description)),
                TargetPage = _configService.GetFeatureValue("ProfileAndSettings") ? typeof(UpdateContactInformationV2Page) : typeof(UpdateContactInformationPage),
                AutomationId = "btn_Profile_MyAccount_EditContactInformation",
            },

            new () {
                Title = new LocalizedString(nameof(AppResources.Profile_ProfilePage_AccountSignIn_Title)),
                HeapEventName = "Menu (Mobile) - Click - Edit Sign-in Details",
                HeapUXTarget = "core_menu_edit-sign-in-details",
                Icon = "right_arrow",
                Subtitle = new LocalizedString(nameof(AppResources.Profile_ProfilePage_AccountSignIn_Description)),
                TargetPage = _configService.GetFeatureValue("ProfileAndSettings") ? typeof(SignInAndSecurityPage) : typeof(SignInDetailsPage),
                AutomationId = "btn_Profile_MyAccount_SignInAndSecurity",
            },

            new () {
                Title = new LocalizedString(nameof(AppResources.Profile_ProfilePage_CommunicationPreferences_Title)),
                HeapEventName = "Menu (Mobile) - Click - Edit Communication Preferences",
                HeapUXTarget = "core_menu_edit-communication-preferences",
                Icon = "right_arrow",
                Subtitle = new LocalizedString(nameof(AppResources.Profile_ProfilePage_CommunicationPreferences_Description)),
                TargetPage = _configService.GetFeatureValue("ProfileAndSettings") ? typeof(CommunicationPreferencesV2Page) : typeof(CommunicationPreferencesPage),
                AutomationId = "btn_Profile_MyAccount_EditCommunicationPreferences",
            },
        };

				// The language item is inserted after communication preferences and before the
				// document center, so its position depends on this flag.
				if (_configService.GetFeatureValue("Multilingual"))
				{
					menuItems.Add(new ProfileMenuItem()
					{
						Title = new LocalizedString(nameof(AppResources.Profile_ProfilePage_AppLanguage_Title)),
						HeapEventName = "Menu (Mobile) - Click - App Language",
						HeapUXTarget = "core_menu_app-language",
						Icon = "right_arrow",
						Subtitle = new LocalizedString(_showCommunicationLanguage ? nameof(AppResources.Profile_ProfilePage_AppLanguage_Description_Communication) : nameof(AppResources.Profile_ProfilePage_AppLanguage_Description)),
						TargetPage = typeof(AppLanguagePage),
						AutomationId = "btn_Profile_MyAccount_LanguagePreferences",
					});
				}

				menuItems.Add(new()
				{
					Title = new LocalizedString(nameof(AppResources.Profile_ProfilePage_DocumentCenter_Title)),
					HeapEventName = "Menu (Mobile) - Click - View Document Center",
					HeapUXTarget = "core_menu_view-document-center",
					Icon = "right_arrow",
					Subtitle = new LocalizedString(nameof(AppResources.Profile_ProfilePage_DocumentCenter_Description)),
					TargetPage = typeof(DocumentCenterPage),
					AutomationId = "btn_Profile_MyAccount_ViewDocumentCenter",
				});

				// The list is copied into an ObservableCollection, and assigning the property
				// raises a change so the bound view redraws.
				MyAccountMenuItems = new ObservableCollection<ProfileMenuItem>(menuItems);

        HelpAndSupportMenuItems = new ObservableCollection<ProfileMenuItem>
        {
            new () {
                Title = new LocalizedString(nameof(AppResources.Profile_ProfilePage_ContactUs_Title)),
                HeapEventName = "Menu (Mobile) - Click - Contact Us",
                HeapUXTarget = "core_menu_contact-us",
                Icon = "right_arrow",
                Subtitle = new LocalizedString(nameof(AppResources.Profile_ProfilePage_ContactUs_Description)),
                TargetPage = typeof(ContactUsPage),
                AutomationId = "btn_Profile_HelpAndSupport_ContactUs",
            }
        };
    }

    /// <summary>
    /// Non-members get only the sign-in item; the help and support list is not touched here, so on
    /// first load it stays empty.
    /// </summary>
    private void LoadNonMemberMenuItems()
    {
        var menuItems = new List<ProfileMenuItem>
        {
			new() {
				Title = new LocalizedString(nameof(AppResources.Profile_ProfilePage_AccountSignIn_Title)),
				HeapEventName = "Menu (Mobile) - Click - Edit Sign-in Details",
				HeapUXTarget = "core_menu_edit-sign-in-details",
				Icon = "right_arrow",
				Subtitle = new LocalizedString(nameof(AppResources.Profile_ProfilePage_AccountSignIn_Description)),
				TargetPage = _configService.GetFeatureValue("ProfileAndSettings") ? typeof(SignInAndSecurityPage) : typeof(SignInDetailsPage),
				AutomationId = "btn_Profile_MyAccount_SignInAndSecurity",
			}
		};

		MyAccountMenuItems = new ObservableCollection<ProfileMenuItem>(menuItems);
	}

	private void SetAppVersion()
    {
        var version = _versionTrackingService.GetAppVersion();
        // The version string is passed as the argument for the version resource's format.
        AppVersion = new LocalizedString(resourceFormatKey: nameof(Resources.Localization.AppResources.Common_Version), version);
    }

    /// <summary>
    /// Loads whether the communication language information should be shown for the family.
    /// </summary>
    private void LoadCommunicationLanguageInfo()
    {
        // A missing access code falls back to an empty string, which is passed through unchanged.
        var accessCode = _preferences.Get("AccessCode", string.Empty);
        var info = Family?.CommunicationLanguageInfo(accessCode);
        // With no family or no info, the flag falls back to false, so the default language
        // subtitle is shown.
        _showCommunicationLanguage = info?.isPrefered ?? false;
    }
}
