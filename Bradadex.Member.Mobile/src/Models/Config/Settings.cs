namespace Bradadex.Member.Mobile.Models.Config;

/// <summary>
/// Options bound from the "Settings" section of the embedded appsettings; a missing key leaves
/// null or false.
/// </summary>
public class Settings
{
    /// <summary>
    /// Config API base address without a trailing slash; the client appends one.
    /// </summary>
    public string ConfigApiEndPoint { get; set; }
    public string ConfigApiSubscriptionKey { get; set; }
    /// <summary>
    /// Base address and key handed to the version API client.
    /// </summary>
    public string MemberSelfServiceEndpoint { get; set; }
    public string MemberSelfServiceSubscriptionKey { get; set; }
    public string HeapAppId { get; set; }
    public string MyHealthSpendLink { get; set; }
    public bool IsDevEnvironment { get; set; }
    public bool IsTestEnvironment { get; set; }
    public bool IsProdEnvironment { get; set; }
}
