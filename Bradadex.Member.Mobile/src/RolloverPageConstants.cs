/*
 * Store page addresses for the app on the Apple App Store and Google Play.
 */
namespace Bradadex.Member.Mobile;

public static class RolloverPageConstants
{
	public const string AppleStoreUrl = "https://apps.apple.com/us/app/member-health-app/id000000000";
	public const string GooglePlayUrl = "https://play.google.com/store/apps/details?id=com.example.memberapp";
}
