/*
 * Holds the fixed details of two partner apps as shared static instances. Each gives the app's
 * name and the URL scheme used to open it, its Google Play id, and a support phone number and
 * email.
 */
namespace Bradadex.Member.Mobile.Services;

/// <summary>
/// The partner apps the app sends members to.
/// </summary>
public static class AffiliateApps
{
    public static readonly AffiliateApp MyHealthSpend = new()
    {
        Name = "MyHealthSpend",
        AppUrlScheme = "myhealthspend",
        GooglePlayId = "com.example.myhealthspend",
        Phone = "(555) 555-0142",
        Email = "myhealthspend@example.com"
    };

    public static readonly AffiliateApp MyVisitNow = new()
    {
        Name = "MyVisitNow",
        AppUrlScheme = "myvisitnow",
        GooglePlayId = "com.example.myvisitnow",
        Phone = "(555) 555-0143",
        Email = "myvisitnow@example.com"
    };
}
