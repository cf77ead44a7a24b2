using System.IdentityModel.Tokens.Jwt;
using Bradadex.Member.Mobile.Services.Abstractions.ServiceModels.Authentication;
using Microsoft.Identity.Client;
using Microsoft.Maui.ApplicationModel;

namespace Bradadex.Member.Mobile.Services.Authentication;

/// <summary>
/// MSAL public client for Azure AD B2C. The authority is https://{Hostname}/tfp/{Tenant}/{Policy};
/// tokens are only requested with the OpenID scopes MSAL always adds, so the id token carries the
/// member's claims. On Android MSAL opens a custom tab; elsewhere it opens the system browser
/// through <see cref="IBrowser"/> and catches the redirect on its loopback listener
/// (RedirectUri http://localhost).
/// </summary>
public class B2CAuthenticationServiceWrapper : IB2CAuthenticationServiceWrapper
{
    private static readonly string[] Scopes = { "openid" };

    private readonly B2CConstantsModel _b2cConstants;
    private readonly IBrowser _browser;
    private IPublicClientApplication _pca;

    public B2CAuthenticationServiceWrapper(B2CConstantsModel b2cConstants, IBrowser browser)
    {
        _b2cConstants = b2cConstants;
        _browser = browser;
        RebuildPCA();
    }

    public void RebuildPCA()
    {
        _pca = PublicClientApplicationBuilder.Create(_b2cConstants.ClientID)
            .WithB2CAuthority(Authority(_b2cConstants.PolicySignIn))
            .WithRedirectUri(_b2cConstants.RedirectUri)
#if ANDROID
            .WithParentActivityOrWindow(() => Platform.CurrentActivity)
#endif
            .Build();
    }

    public async Task<AccountDetail?> GetAccountsAsync()
    {
        var accounts = (await _pca.GetAccountsAsync()).ToList();
        // B2C home account ids end with the policy that issued them ("{oid}-{policy}").
        var account = accounts.FirstOrDefault(a => a.HomeAccountId?.ObjectId?.EndsWith(_b2cConstants.PolicySignIn, StringComparison.OrdinalIgnoreCase) == true)
            ?? accounts.FirstOrDefault();
        return account == null ? null : new AccountDetail(account);
    }

    public async Task<AuthenticationResult?> AcquireTokenSilentAsync(IAccount? account, bool forceRefresh = false)
    {
        if (account == null)
            return null;

        try
        {
            return await _pca.AcquireTokenSilent(Scopes, account).WithForceRefresh(forceRefresh).ExecuteAsync();
        }
        catch (MsalUiRequiredException)
        {
            // The cached refresh token is gone or expired: only an interactive sign-in helps.
            return null;
        }
    }

    public Task<AuthenticationResult?> AcquireTokenInteractiveAsync(bool passRegisterRedirect = false)
    {
        // prompt=create opens the policy's sign-up page instead of the sign-in page.
        return ExecuteInteractiveAsync(_pca.AcquireTokenInteractive(Scopes)
            .WithPrompt(passRegisterRedirect ? Prompt.Create : Prompt.SelectAccount));
    }

    public Task<AuthenticationResult?> OpenMFAChallenge(JwtSecurityToken token)
    {
        // The MFA edit-profile policy, hinted with the member's current id token so B2C asks only
        // for the second factor.
        return ExecuteInteractiveAsync(_pca.AcquireTokenInteractive(Scopes)
            .WithB2CAuthority(Authority(_b2cConstants.PolicyEditProfileMFA))
            .WithExtraQueryParameters(new Dictionary<string, string> { { "id_token_hint", token.RawData } }));
    }

    public async Task<bool> SignOutAsync(JwtSecurityTokenWrapper? token = null)
    {
        var accounts = await _pca.GetAccountsAsync();
        // With a token, only that member's accounts (home account id "{sub}-{policy}") are removed.
        var subject = token?.Token.Subject;
        foreach (var account in accounts.Where(a => subject == null || a.HomeAccountId?.ObjectId?.StartsWith(subject, StringComparison.OrdinalIgnoreCase) == true))
        {
            await _pca.RemoveAsync(account);
        }
        return true;
    }

    private async Task<AuthenticationResult?> ExecuteInteractiveAsync(AcquireTokenInteractiveParameterBuilder request)
    {
#if !ANDROID
        request = request.WithUseEmbeddedWebView(false)
            .WithSystemWebViewOptions(new SystemWebViewOptions
            {
                OpenBrowserAsync = uri => _browser.OpenAsync(uri, new BrowserLaunchOptions { LaunchMode = BrowserLaunchMode.External })
            });
#endif
        return await request.ExecuteAsync();
    }

    private string Authority(string policy) => $"https://{_b2cConstants.Hostname}/tfp/{_b2cConstants.Tenant}/{policy}";
}
