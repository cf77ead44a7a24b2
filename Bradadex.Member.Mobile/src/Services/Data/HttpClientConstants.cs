namespace Bradadex.Member.Mobile.Services.Data;

/// <summary>
/// Shared settings of the app's HTTP clients (config API and member portal API).
/// </summary>
public static class HttpClientConstants
{
    /// <summary>
    /// Timeout of one attempt; the resilience pipeline allows three times this for all attempts together.
    /// </summary>
    public static readonly TimeSpan DefaultTimeout = TimeSpan.FromSeconds(30);
}
