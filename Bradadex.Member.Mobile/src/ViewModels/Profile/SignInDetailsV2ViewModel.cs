/*
 * Hosts identity-provider policy pages in a web view so the member can edit MFA, account email or
 * password, and decides what to do with each navigation the page makes. The constructor builds a
 * default authorize URL, and InitializeAsync replaces it with a URL for the policy that matches
 * PageType, adding the UI language. WebViewNavigating checks each outgoing URL in a fixed order:
 * MFA errors, the jwt.ms token redirect, the jwt.ms server error, mail and phone links, the policy
 * success page, and finally foreign redirect_uri values. Each match ends the handler. The
 * _ignoreNavigationRequests flag makes sure Back runs only once per session, and Back refreshes
 * the SSO token first for the email flow.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.ApplicationModel.Communication;
using Microsoft.Maui.Controls;
using Bradadex.Member.Mobile.Helpers;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Abstractions.ServiceModels.Authentication;
using Bradadex.Member.Mobile.Services.Authentication;
using Bradadex.Member.Mobile.Services.Data;

namespace Bradadex.Member.Mobile.ViewModels.Profile;

public class SignInDetailsV2ViewModel : BaseWebViewViewModel
{
    private readonly B2CConstantsModel _b2cConfiguration;
    private readonly IBradenoAuthenticationService _authenticationService;
    private readonly ITestableLogger<SignInDetailsV2ViewModel> _logger;
    private readonly ILocalizationManager _localizationManager;
    private readonly ILauncher _launcher;
    private readonly IPhoneDialer _dialer;
    /// <summary>
    /// Policy name fixed at construction time; the constructor's default URL and the UpdateMFA
    /// branch of InitializeAsync both use it.
    /// </summary>
    private readonly string _b2CFlow;

    /// <summary>
    /// jwt.ms is the redirect target in every authorize URL built here, so these markers let
    /// navigations that come back from the policy be recognised.
    /// </summary>
    private const string JwtIDTokenRedirectURL = "https://jwt.ms/#id_token=";
    private const string JwtURLBase = "https://jwt.ms/";
    private const string JwtServerErrorURL = "https://jwt.ms/#error=server_error";
    private const string EmailURL = "mailto:";
    private const string PhoneURL = "tel:";
    private const string MfaErrorPath = "/mfa-error";
    /// <summary>
    /// Matched as a plain substring anywhere in the URL, not as a path.
    /// </summary>
    private const string B2CPolicySuccessfulUrl = "profile-and-settings";

    /// <summary>
    /// Set after the first Back or cancel triggered by the policy success page or a foreign
    /// redirect, so later navigations of the same kind are cancelled without leaving the page
    /// again; InitializeAsync resets it.
    /// </summary>
    private bool _ignoreNavigationRequests = false;

    public SignInDetailsV2ViewModel(INavigationService navigationService,
                                    B2CConstantsModel b2cConfiguration,
                                    IWebViewService webViewService,
                                    ITestableLogger<SignInDetailsV2ViewModel> logger,
                                    ILauncher launcher,
                                    IPhoneDialer dialer,
                                    IBradenoAuthenticationService authenticationService,
                                    IMainThreadService mainThreadService,
                                    IConfigService configService,
                                    ICommunicationService communicationService,
                                    ILocalizationManager localizationManager) : base(navigationService, webViewService, mainThreadService, configService, communicationService, logger, localizationManager)
    {
        _b2cConfiguration = b2cConfiguration;
        _authenticationService = authenticationService;
        _localizationManager = localizationManager;
        _logger = logger;
        _launcher = launcher;
        _dialer = dialer;
        // When the "ProfileAndSettings" feature flag is on, the MFA variant of the edit-profile
        // policy is used; otherwise the plain edit-profile policy.
        _b2CFlow = configService.GetFeatureValue("ProfileAndSettings") ? _b2cConfiguration.PolicyEditProfileMFA : _b2cConfiguration.PolicyEditProfile;

        WebViewUrl = $"https://{_b2cConfiguration.Hostname}/{_b2cConfiguration.Tenant}/oauth2/v2.0/authorize?p={_b2CFlow}&client_id={_b2cConfiguration.ClientID}&nonce=defaultNonce&redirect_uri=https%3A%2F%2Fjwt.ms&scope=openid&response_type=id_token";
        PageTitle = new Models.Observables.LocalizedString("Profile_SignInDetailsPageTitle");
    }

    public override Task InitializeAsync()
    {
        // Cleared here so that a reused instance can leave the page again after an earlier session
        // set the flag.
        _ignoreNavigationRequests = false;
        string url = string.Empty;
        string culture = _localizationManager.CurrentCulture.TwoLetterISOLanguageName;

        // If PageType is none of the three handled values, url stays empty and the language
        // parameter is applied to the empty string, which replaces the URL set in the constructor.
        if (PageType == BaseWebViewPageType.UpdateEmail)
        {
            url = $"https://{_b2cConfiguration.Hostname}/{_b2cConfiguration.Tenant}/oauth2/v2.0/authorize?p={_b2cConfiguration.PolicyUpdateEmail}&client_id={_b2cConfiguration.ClientID}&nonce=defaultNonce&redirect_uri=https%3A%2F%2Fjwt.ms&scope=openid&response_type=id_token";
            PageTitle = new Models.Observables.LocalizedString("Profile_SignInAndSecurity_UpdateEmailTitle");
        }
        else if (PageType == BaseWebViewPageType.UpdatePassword)
        {
            url = $"https://{_b2cConfiguration.Hostname}/{_b2cConfiguration.Tenant}/oauth2/v2.0/authorize?p={_b2cConfiguration.PolicyUpdatePassword}&client_id={_b2cConfiguration.ClientID}&nonce=defaultNonce&redirect_uri=https%3A%2F%2Fjwt.ms&scope=openid&response_type=id_token";
            PageTitle = new Models.Observables.LocalizedString("Profile_SignInAndSecurity_UpdatePasswordTitle");
        }
        else if (PageType == BaseWebViewPageType.UpdateMFA)
        {
            url = $"https://{_b2cConfiguration.Hostname}/{_b2cConfiguration.Tenant}/oauth2/v2.0/authorize?p={_b2CFlow}&client_id={_b2cConfiguration.ClientID}&nonce=defaultNonce&redirect_uri=https%3A%2F%2Fjwt.ms&scope=openid&response_type=id_token";
            PageTitle = new Models.Observables.LocalizedString("Profile_SignInDetailsPageTitle");
        }

        // The two-letter culture code, for example "en" or "fr", is added as the language query
        // parameter.
        WebViewUrl = url.ToAppendQueryParameter("language", culture);
        return base.InitializeAsync();
    }

    /// <summary>
    /// Called for each navigation the web view starts; it sets e.Cancel on the URLs it handles
    /// itself and lets every other URL load.
    /// </summary>
    public async Task WebViewNavigating(WebNavigatingEventArgs e)
    {
        try
        {
            // Matches when any known MFA error code appears in the URL, compared
            // case-insensitively.
            static bool ContainsMfaErrorCode(WebNavigatingEventArgs e) =>
                AuthenticationConstants.MfaErrorCodes.Any(errorCode =>
                    e.Url.Contains(errorCode, StringComparison.OrdinalIgnoreCase)
                );

            // Checked first, so an MFA failure signs the member out and opens the MFA error page
            // even if the URL also matches a later rule.
            if (e.Url.Contains(MfaErrorPath, StringComparison.OrdinalIgnoreCase) ||
                ContainsMfaErrorCode(e))
            {
                await _authenticationService.SignOutAsync(setIsLoggedInToFalse: true);
                await NavigateToMFAErrorPage();
                e.Cancel = true;
                return;
            }

            // A redirect carrying an id_token means the policy finished, so the page goes back
            // without cancelling this navigation.
            if (e.Url.Contains(JwtIDTokenRedirectURL, StringComparison.Ordinal))
            {
                await Back();
                return;
            }

            // A server error from the policy reloads the original source with the loading state
            // shown, rather than leaving the page.
            if (e.Url.Contains(JwtServerErrorURL, StringComparison.Ordinal))
            {
                IsLoading = true;
                NavigateToWebViewSource();
                return;
            }

            // Mail links go to the system handler and are cancelled in the web view, before the
            // launch is awaited: the web view reads Cancel when this handler first yields.
            if (e.Url.Contains(EmailURL, StringComparison.Ordinal))
            {
                e.Cancel = true;
                await _launcher.OpenAsync(new Uri(e.Url));
                return;
            }

            if (e.Url.Contains(PhoneURL, StringComparison.Ordinal))
            {
                // Keeps the text between the first and second colon, so "tel:5551234" dials
                // "5551234".
                string phone = e.Url.Split(':')[1];
                _dialer.Open(phone);
                e.Cancel = true;
                return;
            }

            // For the email flow the SSO token is refreshed here before Back, which refreshes it
            // again for the same page type.
            if (e.Url.Contains(B2CPolicySuccessfulUrl, StringComparison.Ordinal))
            {
                if (PageType == BaseWebViewPageType.UpdateEmail)
                {
                    await _webViewService.RefreshSSOToken();
                }

                if (!_ignoreNavigationRequests)
                {
                    await Back();
                }

                _ignoreNavigationRequests = true;
                e.Cancel = true;
                return;
            }

            // Reads redirect_uri from the query string of the target URL; a relative or malformed
            // URL makes the Uri constructor throw, and the catch below logs it.
            string? redirectUrl = HttpUtility.ParseQueryString(new Uri(e.Url).Query).Get("redirect_uri");
            string urlToRedirectAction = JwtURLBase.Substring(0, JwtURLBase.Length - 1);

            // A request whose redirect_uri points somewhere other than jwt.ms is treated as the
            // end of the flow: the page goes back once and the load is cancelled.
            if (redirectUrl != null && redirectUrl != urlToRedirectAction)
            {
                if (!_ignoreNavigationRequests)
                {
                    await Back();
                }

                _ignoreNavigationRequests = true;
                e.Cancel = true;
                return;
            }
        }
        catch (Exception ex)
        {
            // Errors are only logged, so the navigation goes ahead unless Cancel was already set
            // before the exception.
            _logger.LogError(ex, ex.Message);
        }
    }

    /// <summary>
    /// Passes SignInDetails as the MFA error process so the error page knows which flow failed.
    /// </summary>
    private async Task NavigateToMFAErrorPage()
    {
        ShellNavigationQueryParameters navigationParameters = new ShellNavigationQueryParameters
        {
            {
                "MFAErrorProcess", AuthenticationConstants.MFAErrorProcess.SignInDetails
            }
        };

        await GoToAsync("MFAErrorPage", navigationParameters);
    }

    /// <summary>
    /// Returns true for null or empty input only when it is false: empty input always gives false;
    /// otherwise it matches the jwt.ms base, the server-error URL, mailto and tel, all
    /// case-insensitively. The jwt.ms base also covers the server-error URL, since that URL starts
    /// with it.
    /// </summary>
    public bool ContainsActionUrl(string? url)
    {
        if (!string.IsNullOrEmpty(url))
        {
            if (url.Contains(JwtURLBase, StringComparison.OrdinalIgnoreCase)
               || url.Contains(JwtServerErrorURL, StringComparison.OrdinalIgnoreCase)
               || url.Contains(EmailURL, StringComparison.OrdinalIgnoreCase)
               || url.Contains(PhoneURL, StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
        }

        return false;
    }

    /// <summary>
    /// For the email flow the SSO token is refreshed before navigating back, so the previous page
    /// works with a token that reflects the changed email.
    /// </summary>
    public override async Task Back()
    {
        if (PageType == BaseWebViewPageType.UpdateEmail)
        {
            await _webViewService.RefreshSSOToken();
        }

        await base.Back();
    }
}
