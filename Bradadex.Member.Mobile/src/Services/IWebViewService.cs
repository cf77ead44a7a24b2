/*
 * Manages the web SSO session: checking validity, resetting, refreshing, and validating URIs.
 */
namespace Bradadex.Member.Mobile.Services;

public interface IWebViewService
{
    Task<bool> GetValidSSOSession();
    void ResetWebSession();
    bool IsValidUri(string uri);
    Task RefreshSSOToken();
}
