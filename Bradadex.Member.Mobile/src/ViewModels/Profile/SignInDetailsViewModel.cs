/*
 * Runs the profile sign-in-details edit as a web flow. The constructor builds an OAuth authorize
 * URL whose policy depends on the ProfileAndSettings feature flag. WebViewNavigating inspects each
 * navigation the web view attempts, then cancels and handles natively the ones that mark
 * completion, errors, mail links or phone links. ContainsActionUrl tests a URL case-insensitively
 * against the jwt.ms, mail and phone markers. The _ignoreNavigationRequests flag is cleared in
 * InitializeAsync, so only one Back is triggered per initialization by the profile-confirmed
 * redirect.
 */
using Microsoft.Maui.ApplicationModel;
using PhoneDialer = Microsoft.Maui.ApplicationModel.Communication;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Authentication;
using Bradadex.Member.Mobile.Services.Abstractions.ServiceModels.Authentication;
using Bradadex.Member.Mobile.Services.Data;

namespace Bradadex.Member.Mobile.ViewModels.Profile;

public class SignInDetailsViewModel : BaseWebViewViewModel
{
    readonly B2CConstantsModel _b2cConfiguration;
    readonly IBradenoAuthenticationService _authenticationService;
    readonly ITestableLogger<SignInDetailsViewModel> _logger;
    readonly ILauncher _launcher;
    readonly PhoneDialer.IPhoneDialer _dialer;
    /// <summary>
    /// A redirect carrying an id_token fragment means the edit finished, so WebViewNavigating
    /// cancels it and goes back instead of showing the token page.
    /// </summary>
    const string JwtIDTokenRedirectURL = "https://jwt.ms/#id_token=";
    const string JwtURLBase = "https://jwt.ms/";
    const string JwtServerErrorURL = "https://jwt.ms/#error=server_error";
    const string EmailURL = "mailto:";
    const string PhoneURL = "tel:";
    const string MfaErrorPath = "/mfa-error";
    const string MFAPhoneNumberConfirmedURL = "profile-and-settings";
    /// <summary>
    /// Set on the first profile-and-settings redirect, so later ones are cancelled without calling
    /// Back again.
    /// </summary>
    bool _ignoreNavigationRequests;

    public SignInDetailsViewModel(
        INavigationService navigationService,
        B2CConstantsModel b2cConfiguration,
        IWebViewService webViewService,
        ITestableLogger<SignInDetailsViewModel> logger,
        ILauncher launcher,
        PhoneDialer.IPhoneDialer dialer,
        IBradenoAuthenticationService authenticationService,
        IMainThreadService mainThreadService,
        IConfigService configService,
        ICommunicationService communicationService,
        ILocalizationManager localizationManager) :
        base(
            navigationService,
            webViewService,
            mainThreadService,
            configService,
            communicationService,
            logger,
            localizationManager)
    {
        _b2cConfiguration = b2cConfiguration;
        _authenticationService = authenticationService;
        _logger = logger;
        _launcher = launcher;
        _dialer = dialer;

        // With the feature flag on, the MFA variant of the edit-profile policy is used.
        string policy = configService.GetFeatureValue("ProfileAndSettings") ? _b2cConfiguration.PolicyEditProfileMFA : _b2cConfiguration.PolicyEditProfile;
        WebViewUrl = $"https://{_b2cConfiguration.Hostname}/{_b2cConfiguration.Tenant}/oauth2/v2.0/authorize?p={policy}&client_id={_b2cConfiguration.ClientID}&nonce=defaultNonce&redirect_uri=https%3A%2F%2Fjwt.ms&scope=openid&response_type=id_token";

        PageTitle = new LocalizedString("Profile_SignInDetailsPageTitle");
        PageType = BaseWebViewPageType.SignInDetails;
    }

    public override Task InitializeAsync()
    {
        _ignoreNavigationRequests = false;
        return base.InitializeAsync();
    }

    public async Task WebViewNavigating(WebNavigatingEventArgs e)
    {
        try
        {
            // Checked first, so an MFA error URL that also contains a later marker is treated as
            // an MFA failure. The browser session is also signed out before the error page is
            // shown.
            if (e.Url.Contains(MfaErrorPath, StringComparison.OrdinalIgnoreCase) || AuthenticationConstants.MfaErrorCodes.Any(errorCode => e.Url.Contains(errorCode, StringComparison.OrdinalIgnoreCase)))
            {
                await _authenticationService.SignOutAsync(logOutOfBrowserSession: true);
                await NavigateToMFAErrorPage();
                e.Cancel = true;
            }
            else if (e.Url.Contains(JwtIDTokenRedirectURL, StringComparison.Ordinal))
            {
                e.Cancel = true;
                await Back();
            }
            else if (e.Url.Contains(JwtServerErrorURL, StringComparison.Ordinal))
            {
                // Not cancelled. Reloading the original authorize URL restarts the flow, with the
                // loading indicator shown.
                IsLoading = true;
                NavigateToWebViewSource();
            }
            else if (e.Url.Contains(EmailURL, StringComparison.Ordinal))
            {
                // Cancelled before the launch is awaited: the web view reads Cancel when this
                // handler first yields.
                e.Cancel = true;
                await _launcher.OpenAsync(new Uri(e.Url));
            }
            else if (e.Url.Contains(PhoneURL, StringComparison.Ordinal))
            {
                // Keeps the text after the first colon, e.g. "tel:5551234" gives "5551234".
                // Anything after a second colon is dropped.
                string phoneNumber = e.Url.Split(':')[1];
                _dialer.Open(phoneNumber);
                e.Cancel = true;
            }
            else if (e.Url.Contains(MFAPhoneNumberConfirmedURL, StringComparison.Ordinal))
            {
                if (!_ignoreNavigationRequests)
                {
                    await Back();
                }

                _ignoreNavigationRequests = true;
                e.Cancel = true;
            }
        }
        catch (Exception ex)
        {
            // Exceptions are logged and swallowed, so e.Cancel keeps whatever value it had when
            // the failure occurred.
            _logger.LogError(ex, ex.Message);
        }
    }

    public bool ContainsActionUrl(string url)
    {
        if (!string.IsNullOrEmpty(url))
        {
            // JwtURLBase already covers the id_token and server-error URLs, so any jwt.ms address
            // counts. A null or empty url returns false.
            if (url.Contains(JwtURLBase, StringComparison.OrdinalIgnoreCase) ||
                url.Contains(JwtServerErrorURL, StringComparison.OrdinalIgnoreCase) ||
                url.Contains(EmailURL, StringComparison.OrdinalIgnoreCase) ||
                url.Contains(PhoneURL, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
        }

        return false;
    }

    async Task NavigateToMFAErrorPage()
    {
        // Tells MFAErrorPage that the failure came from the sign-in details process.
        var navParams = new ShellNavigationQueryParameters
        {
            { "MFAErrorProcess", AuthenticationConstants.MFAErrorProcess.SignInDetails }
        };
        await GoToAsync("MFAErrorPage", navParams);
    }
}
