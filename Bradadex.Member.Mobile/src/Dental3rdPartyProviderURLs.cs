/*
 * One dental vendor address, stored as a full link with its scheme.
 */
namespace Bradadex.Member.Mobile;

public static class Dental3rdPartyProviderURLs
{
    public const string DeltaDental = "https://www.deltadental.com";
}
