/*
 * Wraps Microsoft Identity Client operations for B2C: reading the stored account, acquiring tokens
 * silently or interactively, signing out, running an MFA challenge from a JWT, and rebuilding the
 * client application.
 */
using System.IdentityModel.Tokens.Jwt;
using Bradadex.Member.Mobile.Services.Abstractions.ServiceModels.Authentication;
using Microsoft.Identity.Client;

namespace Bradadex.Member.Mobile.Services.Authentication;

public interface IB2CAuthenticationServiceWrapper
{
    Task<AccountDetail?> GetAccountsAsync();
    Task<AuthenticationResult?> AcquireTokenSilentAsync(IAccount? account, bool forceRefresh = false);
    Task<AuthenticationResult?> AcquireTokenInteractiveAsync(bool passRegisterRedirect = false);
    Task<bool> SignOutAsync(JwtSecurityTokenWrapper? token = null);
    Task<AuthenticationResult?> OpenMFAChallenge(JwtSecurityToken token);
    void RebuildPCA();
}
