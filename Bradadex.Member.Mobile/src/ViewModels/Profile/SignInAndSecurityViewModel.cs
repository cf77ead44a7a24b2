/*
 * Shows the signed-in member's profile and settings and routes each sign-in-and-security action to
 * the page that handles it. InitializeAsync awaits LoadProfileAndSettingsAsync, which stores the
 * service result and turns HTTP 500 and 404 failures into the base class's error flags. The
 * update-email command passes the current communication email to UpdateEmailPage. The MFA,
 * account-email and password commands all open SignInDetailsV2Page and differ only in the
 * BaseWebViewPageType they send, which picks the identity-provider flow that page loads.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.Services.Data.Abstractions;

namespace Bradadex.Member.Mobile.ViewModels.Profile;

public partial class SignInAndSecurityViewModel : ViewModelBase
{
    /// <summary>
    /// Source of the data that LoadProfileAndSettingsAsync loads.
    /// </summary>
    private readonly IProfileAndSettingsService _profileAndSettingsService;

    /// <summary>
    /// Never left null once a load finishes, because a failed or empty response falls back to a new
    /// ProfileAndSettings instance.
    /// </summary>
    [ObservableProperty]
    private ProfileAndSettings _profileAndSettings;

    public SignInAndSecurityViewModel(IAnalyticsService analyticsService,
        IFamilyService familyService,
        ITestableLogger<SignInAndSecurityViewModel> logger,
        INavigationService navigationService,
        ICommunicationService communicationService,
        IProfileAndSettingsService profileAndSettingsService)
        : base(communicationService, logger, navigationService, familyService, analyticsService)
    {
        _profileAndSettingsService = profileAndSettingsService;
    }
    [RelayCommand]
    private async Task GoToUpdateEmailPage()
    {
        // The event is logged before navigation starts, so it is recorded even if navigation then
        // fails.
        LogAnalyticsEvent("Sign-In and Security (Mobile) - Click - Sign-In and Security Update Communication Email", "core_sign-in-and-security_update-communication-email");

        // When the profile, its contact information or the email is missing, an empty string is
        // sent, so the target page always gets a non-null value.
        var navigationParameters = new ShellNavigationQueryParameters
        {
            { "UpdateEmailAddress", ProfileAndSettings?.ContactInformation?.CommunicationEmail ?? string.Empty }
        };

        await GoToAsync("UpdateEmailPage", navigationParameters);
    }

    [RelayCommand]
    private Task MFAPhoneNumberEdit()
    {
        // The page type is the only thing that differs between this command and the two below it;
        // SignInDetailsV2ViewModel.InitializeAsync uses it to pick the flow and the title.
        Dictionary<string, object> param = new Dictionary<string, object>()
        {
            { "BaseWebViewPageType", BaseWebViewViewModel.BaseWebViewPageType.UpdateMFA }
        };
        return GoToAsync("SignInDetailsV2Page", param);
    }

    [RelayCommand]
    private Task EditAccountEmail()
    {
        Dictionary<string, object> param = new Dictionary<string, object>()
        {
            { "BaseWebViewPageType", BaseWebViewViewModel.BaseWebViewPageType.UpdateEmail }
        };

        return GoToAsync("SignInDetailsV2Page", param);
    }

    [RelayCommand]
    private Task EditAccountPassword()
    {
        Dictionary<string, object> param = new Dictionary<string, object>()
        {
            { "BaseWebViewPageType", BaseWebViewViewModel.BaseWebViewPageType.UpdatePassword }
        };
        return GoToAsync("SignInDetailsV2Page", param);
    }

    /// <summary>
    /// IsLoading is cleared only after the load completes, so the loading state covers the whole
    /// service call.
    /// </summary>
    public override async Task InitializeAsync()
    {
        await LoadProfileAndSettingsAsync();
        IsLoading = false;
    }

    public override void OnViewAppearing()
    {
        base.OnViewAppearing();

        // Runs after the base handler, so every time the view reappears the page shows as loading
        // until InitializeAsync clears the flag.
        IsLoading = true;
    }

    private async Task LoadProfileAndSettingsAsync()
    {
        var response = await _profileAndSettingsService.GetProfileAndSettingsAsync();

        // A 500 status sets ShowApiError and a 404 sets AccountNotReady; any other failure status
        // sets neither flag.
        if (response?.ApiException?.StatusCode == 500)
        {
            ShowApiError = true;
        }

        if (response?.ApiException?.StatusCode == 404)
        {
            AccountNotReady = true;
        }

        // Even on an error status, a default ProfileAndSettings is assigned so that bindings and
        // GoToUpdateEmailPage see an empty object instead of null.
        ProfileAndSettings = response?.Value ?? new ProfileAndSettings();
    }

    protected override void LogPageViewAnalyticsEvent()
    {
        LogAnalyticsEvent("Sign-In and Security (Mobile) - View - Sign-In and Security Page", "core_sign-in-and-security_page-view");
    }
    protected override void LogBackButtonAnalyticsEvent()
    {
        LogAnalyticsEvent("Sign-In and Security (Mobile) - Click - Sign-In and Security Back Arrow", "core_sign-in-and-security_back-arrow");
    }

}
