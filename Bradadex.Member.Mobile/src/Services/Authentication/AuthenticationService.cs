/*
 * Keeps one B2C session in memory. Every sign-in path (interactive sign-in or registration,
 * biometric unlock of the cached account, the MFA challenge and silent renewal) passes its MSAL
 * result through Apply, which stores the account and the parsed id token and rebuilds
 * CurrentlyLoggedInUser from the token's claims. GetAuthenticationToken hands that token to
 * callers and renews it silently when the JWT handler reports it expired within a two-minute
 * margin. A semaphore lets only one read or renewal run at a time. Exceptions are sorted by Fail
 * into canceled, MFA error or failed. SignOutAsync clears this state and can also remove the
 * cached account and end the browser session.
 */
using System.IdentityModel.Tokens.Jwt;
using Bradadex.Authentication.Abstractions.Services;
using Bradadex.Member.Mobile;
using Bradadex.Member.Mobile.Resources.Strings.LoginPage;
using Bradadex.Member.Mobile.Services.Abstractions.ServiceModels;
using Bradadex.Member.Mobile.Services.Abstractions.ServiceModels.Authentication;
using Bradadex.Member.Mobile.Services.Authentication;
using Bradadex.Member.Mobile.Services.Authentication.Biometrics;
using Microsoft.Extensions.Logging;
using Microsoft.Identity.Client;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Storage;
using static Bradadex.Member.Mobile.Services.Authentication.AuthenticationConstants;

namespace Bradadex.Authentication.Services;

/// <summary>
/// Signs the member in through B2C (interactive, or silent after a biometric check), keeps the
/// id token and the member filled from its claims, and hands the token to the API handlers.
/// </summary>
public class AuthenticationService : IBradenoAuthenticationService
{
    // A token this close to expiry is renewed before it is sent.
    private static readonly TimeSpan ExpiryMargin = TimeSpan.FromMinutes(2);

    private readonly IB2CAuthenticationServiceWrapper _b2cWrapper;
    private readonly IJwtHandler _jwtHandler;
    private readonly IBiometricAuthentication _biometricAuthentication;
    private readonly IPreferences _preferences;
    private readonly B2CConstantsModel _b2cConstants;
    private readonly ILogger<AuthenticationService> _logger;
    /// <summary>
    /// Serializes token reads and silent renewals so that concurrent API calls do not start
    /// parallel renewals. SemaphoreSlim is not reentrant, so code that already holds it must call
    /// AcquireSilentAsync directly, never GetAuthenticationToken.
    /// </summary>
    private readonly SemaphoreSlim _tokenLock = new(1, 1);

    /// <summary>
    /// Written only by Apply, AcquireSilentAsync (which nulls the token on failure) and
    /// SignOutAsync. A null account means there is no session.
    /// </summary>
    private IAccount? _account;
    private JwtSecurityToken? _token;

    public AuthenticationService(IB2CAuthenticationServiceWrapper b2cWrapper, IJwtHandler jwtHandler,
        IBiometricAuthentication biometricAuthentication, IPreferences preferences,
        B2CConstantsModel b2cConstants, ILogger<AuthenticationService> logger)
    {
        _b2cWrapper = b2cWrapper;
        _jwtHandler = jwtHandler;
        _biometricAuthentication = biometricAuthentication;
        _preferences = preferences;
        _b2cConstants = b2cConstants;
        _logger = logger;
    }

    public ILoggedInUser? CurrentlyLoggedInUser { get; private set; }

    public TimeSpan SSORefreshTimeSpan { get; } = TimeSpan.FromMinutes(30);

    public Task<B2CAuthenticationResult> SignInAsync() => InteractiveAsync(false);

    public Task<B2CAuthenticationResult> RegisterAsync() => InteractiveAsync(true);

    /// <summary>
    /// Returns null when no account is held. After a failed renewal _token is null while _account
    /// remains, so this call returns null and the next call tries the renewal again.
    /// </summary>
    public async Task<JwtSecurityToken?> GetAuthenticationToken()
    {
        await _tokenLock.WaitAsync();
        try
        {
            if (_account == null)
                return null;

            // A forced refresh is asked for only when a token is already held. With none, a plain
            // silent acquisition is tried.
            if (_jwtHandler.IsExpired(_token, ExpiryMargin))
                await AcquireSilentAsync(forceRefresh: _token != null);

            return _token;
        }
        finally
        {
            _tokenLock.Release();
        }
    }

    public async Task<bool> IsLoggedIn()
    {
        // True only when there is both a member and a usable token. The call may wait for the
        // token lock and run a silent renewal.
        return CurrentlyLoggedInUser != null && await GetAuthenticationToken() != null;
    }

    public async Task<bool> SignOutAsync(bool removeAccount = true, bool setIsLoggedInToFalse = true, bool logOutOfBrowserSession = false)
    {
        try
        {
            // Captured before the next block clears _token, because the wrapper's sign-out still
            // needs it.
            var token = _token;
            if (setIsLoggedInToFalse)
            {
                CurrentlyLoggedInUser?.ClearUser();
                CurrentlyLoggedInUser = null;
                _token = null;
                _account = null;
            }

            // B2C's end-session endpoint clears the sign-in cookie the browser keeps for the policy.
            if (logOutOfBrowserSession)
                await Browser.Default.OpenAsync($"https://{_b2cConstants.Hostname}/{_b2cConstants.Tenant}/{_b2cConstants.PolicySignIn}/oauth2/v2.0/logout?post_logout_redirect_uri=https%3A%2F%2Fjwt.ms", BrowserLaunchMode.External);

            if (removeAccount)
            {
                // Without the cached account there is nothing for biometrics to unlock.
                _preferences.Set(LoginPreferenceConstants.IsBiometricsToggled, false);
                // A null token is passed as null rather than being wrapped.
                return await _b2cWrapper.SignOutAsync(token == null ? null : new JwtSecurityTokenWrapper(token));
            }
            return true;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Sign-out failed");
            // Any exception, including one from launching the browser, gives false. State already
            // cleared above stays cleared.
            return false;
        }
    }

    /// <summary>
    /// With forceRefresh, the renewal runs under the lock, and the lock is released before
    /// GetAuthenticationToken, which takes it again. Holding it across that call would leave the
    /// second wait blocked forever. Returns null when no token can be had.
    /// </summary>
    public async Task<string?> GetReAuthenticationUrl(bool forceRefresh = false)
    {
        if (forceRefresh)
        {
            await _tokenLock.WaitAsync();
            try { await AcquireSilentAsync(forceRefresh: true); }
            finally { _tokenLock.Release(); }
        }

        var token = await GetAuthenticationToken();
        if (token == null)
            return null;

        // The B2C session page answers with a redirect to https://jwt.ms/#id_token=..., which
        // WebViewService takes as a renewed web session.
        return $"https://{_b2cConstants.Hostname}/{_b2cConstants.Tenant}/oauth2/v2.0/authorize?p={_b2cConstants.PolicySignIn}&client_id={_b2cConstants.ClientID}&nonce=defaultNonce&redirect_uri=https%3A%2F%2Fjwt.ms&scope=openid&response_type=id_token&id_token_hint={Uri.EscapeDataString(token.RawData)}";
    }

    /// <summary>
    /// Reads device availability, the saved opt-in and the sensor type on every call. The opt-in
    /// reads false when it was never set.
    /// </summary>
    public async Task<BiometricStatus> GetBiometricStatusAsync()
    {
        return new BiometricStatus
        {
            IsAvailable = await _biometricAuthentication.GetAvailabilityAsync() == Availability.Available,
            IsEnabled = _preferences.Get(LoginPreferenceConstants.IsBiometricsToggled, false),
            AuthenticationType = await _biometricAuthentication.GetAuthenticationTypeAsync()
        };
    }

    public async Task<bool> IsEligibleForBiometricSignInAsync()
    {
        var status = await GetBiometricStatusAsync();
        // A cached B2C account is also required, because biometric sign-in only unlocks that
        // account. A null from GetAccountsAsync means there is none.
        return status.IsAvailable && status.IsEnabled && await _b2cWrapper.GetAccountsAsync() != null;
    }

    public async Task<B2CAuthenticationResult> SignInBiometricAsync()
    {
        try
        {
            var request = new AuthenticationRequest(LoginPageResources.LoginPage_SignInButtonText, LoginPageResources.LoginPage_BiometricGeneric);
            var biometricResult = await _biometricAuthentication.AuthenticateAsync(request);
            if (!biometricResult.Authenticated)
            {
                // Cancel and fallback both count as Canceled rather than Failed. Any other failure
                // of the biometric check is Failed.
                return biometricResult.Status == AuthenticationResultStatus.Canceled || biometricResult.Status == AuthenticationResultStatus.FallbackRequested
                    ? B2CAuthenticationResult.Canceled
                    : B2CAuthenticationResult.Failed;
            }

            // The fingerprint or face only unlocks the account kept from an earlier B2C sign-in.
            var accountDetail = await _b2cWrapper.GetAccountsAsync();
            // When no account is found, null is passed on to the wrapper. A result whose id token
            // cannot be read gives Failed.
            return Apply(await _b2cWrapper.AcquireTokenSilentAsync(accountDetail?.Account));
        }
        catch (Exception ex)
        {
            return Fail(ex);
        }
    }

    /// <summary>
    /// Biometric sign-in is switched on only after the challenge succeeds and its token is applied.
    /// On cancel or failure the preference is left as it was.
    /// </summary>
    public async Task<B2CAuthenticationResult> ExecuteBiometricsMFAChallenge(JwtSecurityTokenWrapper jwt)
    {
        try
        {
            var result = Apply(await _b2cWrapper.OpenMFAChallenge(jwt.Token));
            if (result == B2CAuthenticationResult.Success)
                _preferences.Set(LoginPreferenceConstants.IsBiometricsToggled, true);
            return result;
        }
        catch (Exception ex)
        {
            return Fail(ex);
        }
    }

    private async Task<B2CAuthenticationResult> InteractiveAsync(bool register)
    {
        try
        {
            return Apply(await _b2cWrapper.AcquireTokenInteractiveAsync(register));
        }
        catch (Exception ex)
        {
            return Fail(ex);
        }
    }

    /// <summary>
    /// Callers must hold _tokenLock. A failure, whether returned or thrown, clears only _token and
    /// keeps _account, so a later call can retry. Exceptions are logged, not rethrown.
    /// </summary>
    private async Task AcquireSilentAsync(bool forceRefresh)
    {
        try
        {
            if (Apply(await _b2cWrapper.AcquireTokenSilentAsync(_account, forceRefresh)) != B2CAuthenticationResult.Success)
                _token = null;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "Silent token renewal failed");
            _token = null;
        }
    }

    /// <summary>
    /// Keeps the account and id token of a B2C result and fills the member from the token's claims.
    /// </summary>
    private B2CAuthenticationResult Apply(Microsoft.Identity.Client.AuthenticationResult? result)
    {
        // When the id token cannot be read, this returns Failed and touches no state, so a bad
        // result never overwrites an existing session.
        var token = _jwtHandler.ReadToken(result?.IdToken);
        if (token == null)
            return B2CAuthenticationResult.Failed;

        _account = result!.Account;
        _token = token;
        // A new member object is built each time, so claims from an earlier token do not carry
        // over.
        var user = new LoggedInUser();
        user.LoadClaims(token.Claims);
        CurrentlyLoggedInUser = user;
        return B2CAuthenticationResult.Success;
    }

    private B2CAuthenticationResult Fail(Exception ex)
    {
        // Cancellation is recognized by MSAL's AuthenticationCanceledError code or by
        // UserCanceledErrorCode anywhere in the message (case-insensitive), and it is not logged.
        if (ex is MsalClientException { ErrorCode: MsalError.AuthenticationCanceledError }
            || ex.Message.Contains(UserCanceledErrorCode, StringComparison.OrdinalIgnoreCase))
            return B2CAuthenticationResult.Canceled;

        _logger.LogError(ex, "B2C sign-in failed");
        // Other errors are logged. A message containing any code from MfaErrorCodes gives
        // MfaError, and anything else gives Failed.
        return MfaErrorCodes.Any(code => ex.Message.Contains(code, StringComparison.OrdinalIgnoreCase))
            ? B2CAuthenticationResult.MfaError
            : B2CAuthenticationResult.Failed;
    }
}
