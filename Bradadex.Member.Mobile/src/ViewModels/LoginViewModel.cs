/*
 * Runs the sign-in page. Each sign-in command (B2C sign-in, register, biometric) hands its
 * authentication call to SignInWithAsync. SignInWithAsync lets one attempt run at a time, checks
 * the network and turns the result into either an error flag, the MFA error page or
 * AfterSignInAsync. AfterSignInAsync stops at the first failed gate: configuration, app
 * availability, critical update, then the family. Only after all of these pass does it start the
 * session's background work and route by role and onboarding state. The Busy, Loading, ApiError
 * and AccountNotReady flags live in ViewModelBase and are shared with the page.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Authentication;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Member.Mobile.Services.MedicaidRecertReminders;
using Bradadex.Member.Mobile.Services.Onboarding;
using Bradadex.Member.Mobile.Services.PushNotification;
using Bradadex.Member.Mobile.ViewModels.Kickout;
using static Bradadex.Member.Mobile.Services.Authentication.AuthenticationConstants;

namespace Bradadex.Member.Mobile.ViewModels;

/// <summary>
/// The Shell's root page: sign in (B2C, or biometric where eligible), create an account, login
/// help. After a sign-in the app's configuration and version are checked, the family is loaded
/// and the member goes to onboarding, the non-member dashboard or the dashboard; the session's
/// background jobs start there.
/// </summary>
public partial class LoginViewModel(
    IBradenoAuthenticationService authenticationService,
    IConfigService configService,
    IAppVersioningService appVersioningService,
    IOnboardingService onboardingService,
    IBackgroundService backgroundService,
    Lazy<IPushNotificationService> pushNotificationService,
    IMedicaidRecertRemindersService medicaidRecertRemindersService,
    IConnectivity connectivity,
    ICommunicationService communicationService,
    INavigationService navigationService,
    IFamilyService familyService,
    IAnalyticsService analyticsService,
    ITestableLogger<LoginViewModel> logger)
    : ViewModelBase(communicationService, logger, navigationService, familyService, analyticsService)
{
    [ObservableProperty]
    private bool _isBiometricSignInAvailable;

    /// <summary>
    /// Whether biometric sign-in is offered, read each time the page shows (an account kept from an
    /// earlier sign-in makes it eligible).
    /// </summary>
    public override async Task InitializeAsync()
        => IsBiometricSignInAvailable = await authenticationService.IsEligibleForBiometricSignInAsync();

    [RelayCommand]
    private Task SignIn()
    {
        // The click is logged before any checks, so a tap that then meets no network or a running
        // attempt still counts.
        LogAnalyticsEvent("Login (Mobile) - Click - Sign In Button", "core_login_sign-in-button");
        // The method group is passed uncalled; SignInWithAsync invokes it only after its busy and
        // network checks pass.
        return SignInWithAsync(authenticationService.SignInAsync);
    }

    [RelayCommand]
    private Task Register()
    {
        LogAnalyticsEvent("Login (Mobile) - Click - Register Button", "core_login_register-button");
        return SignInWithAsync(authenticationService.RegisterAsync);
    }

    /// <summary>
    /// Unlike the other two commands, biometric sign-in logs no click event.
    /// </summary>
    [RelayCommand]
    private Task BiometricSignIn() => SignInWithAsync(authenticationService.SignInBiometricAsync);

    [RelayCommand]
    private Task NeedHelp()
    {
        LogAnalyticsEvent("Login (Mobile) - Click - Need Help Link", "core_login_need-help-link");
        return CommunicationService.OpenAsync(LoginPageConstants.LoginPage_NeedHelp_URL);
    }

    /// <summary>
    /// All three sign-in commands use this method, so the busy guard, the network check and the
    /// error handling behave the same whichever one the member taps.
    /// </summary>
    private async Task SignInWithAsync(Func<Task<B2CAuthenticationResult>> signIn)
    {
        // There is no await between this check and setting IsBusy below, so on the UI thread a
        // second tap during an attempt returns here.
        if (IsBusy)
            return;

        // Anything other than full internet access leads to the no-network page without calling
        // signIn, and the flags are not touched.
        if (connectivity.NetworkAccess != NetworkAccess.Internet)
        {
            await GoToAsync("NoNetworkErrorPage");
            return;
        }

        // Errors from the previous attempt are cleared first, so a retry does not keep showing an
        // old message.
        IsBusy = true;
        IsLoading = true;
        ShowApiError = false;
        AccountNotReady = false;
        try
        {
            // The three results are handled separately; any other value changes only the loading
            // flags in finally.
            switch (await signIn())
            {
                case B2CAuthenticationResult.Success:
                    await AfterSignInAsync();
                    break;
                case B2CAuthenticationResult.MfaError:
                    await GoToAsync("MFAErrorPage");
                    break;
                case B2CAuthenticationResult.Failed:
                    ShowApiError = true;
                    break;
            }
        }
        catch (Exception ex)
        {
            // Exceptions thrown by signIn or by any step of AfterSignInAsync, including its
            // navigation, end here and show the generic API error.
            Logger.LogError(ex, "Sign-in did not complete");
            ShowApiError = true;
        }
        finally
        {
            // Because these are reset in finally, the page becomes usable again after an exception
            // or an early return inside AfterSignInAsync.
            IsLoading = false;
            IsBusy = false;
        }
    }

    /// <summary>
    /// The checks and the branch that follow a sign-in.
    /// </summary>
    private async Task AfterSignInAsync()
    {
        // If configuration does not load, sign-in stops here and none of the version checks,
        // family load or session start run.
        if (!await configService.LoadConfigurationAsync())
        {
            ShowApiError = true;
            return;
        }

        // Only a result with IsAvailable false matches; a null result passes the check. The API's
        // Message goes on to the maintenance page, which treats it as either an address or HTML.
        if (await appVersioningService.GetAppAvailability() is { IsAvailable: false } availability)
        {
            await GoToMaintenancePageAsync(MaintenancePageType.AppNotAvailable, availability.Message);
            return;
        }

        // Only a result that explicitly requires a critical update stops sign-in; a null result
        // continues.
        if (await appVersioningService.IsCriticalUpdateRequired() is { CriticalUpdateNecessary: true })
        {
            await GoToMaintenancePageAsync(MaintenancePageType.CriticalUpdateNeccessary, null);
            return;
        }

        // forceRefresh skips any cached family, so a family from an earlier session is not reused.
        await FetchFamilyAsync(forceRefresh: true);
        if (Family is null)
        {
            // Signed in, but the member's records could not be read yet.
            AccountNotReady = true;
            return;
        }

        // The session's work starts only once the family is known. Device registration is not
        // awaited, so its outcome does not hold up navigation, and the Lazy push service is first
        // created here.
        AnalyticsService?.UserAuthenticated();
        backgroundService.StartSession();
        _ = pushNotificationService.Value.RegisterDeviceAsync();

        // If there is no current user, the check is false and the member path is followed.
        if (authenticationService.CurrentlyLoggedInUser?.Role == RoleConstants.NonMember)
        {
            await GoToAsync("NonMemberDashboardPage");
            return;
        }

        if (await onboardingService.ShouldViewOnboarding(Family))
        {
            // The steps' data (ID cards, well-being limits, profile) loads while the welcome page shows.
            _ = onboardingService.LoadOnboardingData(Family);
            await GoToAsync("OnboardingWelcomePage");
            return;
        }

        // The recertification reminder starts after the dashboard navigation and is not awaited.
        await GoToAsync("//LoginPage/DashboardPage");
        _ = medicaidRecertRemindersService.ShowRecertReminder(CancellationToken.None);
    }

    /// <summary>
    /// A null message becomes an empty string; the maintenance page ignores blank text, so no web
    /// view source is set in that case.
    /// </summary>
    private Task GoToMaintenancePageAsync(MaintenancePageType pageType, string content) =>
        GoToAsync("MaintenancePage", new Dictionary<string, object>
        {
            { NavigationParametersConstants.MaintenancePageType, pageType },
            { NavigationParametersConstants.MaintenancePageUrl, content ?? string.Empty }
        });
}
