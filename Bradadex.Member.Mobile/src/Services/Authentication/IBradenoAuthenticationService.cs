using System.IdentityModel.Tokens.Jwt;
using Bradadex.Member.Mobile.Services.Abstractions.ServiceModels;
using Bradadex.Member.Mobile.Services.Abstractions.ServiceModels.Authentication;
using Bradadex.Member.Mobile.Services.Authentication.Biometrics;
using Microsoft.Identity.Client;

namespace Bradadex.Member.Mobile.Services.Authentication;

/// <summary>
/// App-level authentication that sits over B2C sign-in, registration, biometrics and SSO
/// re-authentication.
/// </summary>
public interface IBradenoAuthenticationService
{
    /// <summary>
    /// Null when nobody is signed in.
    /// </summary>
    ILoggedInUser? CurrentlyLoggedInUser { get; }
    TimeSpan SSORefreshTimeSpan { get; }
    /// <summary>
    /// Sign-in, registration and the biometric paths all return a B2C result code rather than
    /// throwing.
    /// </summary>
    Task<AuthenticationConstants.B2CAuthenticationResult> SignInAsync();
    Task<JwtSecurityToken?> GetAuthenticationToken();
    Task<bool> IsLoggedIn();
    /// <summary>
    /// By default the account is also removed; pass false to keep it for a later silent or
    /// biometric sign-in. setIsLoggedInToFalse: false keeps the member and token in the app;
    /// logOutOfBrowserSession also ends the B2C session the browser holds.
    /// </summary>
    Task<bool> SignOutAsync(bool removeAccount = true, bool setIsLoggedInToFalse = true, bool logOutOfBrowserSession = false);
    Task<AuthenticationConstants.B2CAuthenticationResult> RegisterAsync();
    /// <summary>
    /// May return null; forceRefresh asks for a fresh token first.
    /// </summary>
    Task<string?> GetReAuthenticationUrl(bool forceRefresh = false);
    Task<bool> IsEligibleForBiometricSignInAsync();
    Task<BiometricStatus> GetBiometricStatusAsync();
    Task<AuthenticationConstants.B2CAuthenticationResult> SignInBiometricAsync();
    /// <summary>
    /// Runs the MFA step needed before biometric sign-in can be used with this token.
    /// </summary>
    Task<AuthenticationConstants.B2CAuthenticationResult> ExecuteBiometricsMFAChallenge(JwtSecurityTokenWrapper jwt);
}
