/*
 * Holds one configuration name whose literal equals the member name.
 */
namespace Bradadex.Member.Mobile;

public static class ConfigConstants
{
    public const string AppStoreReviews = "AppStoreReviews";
}
