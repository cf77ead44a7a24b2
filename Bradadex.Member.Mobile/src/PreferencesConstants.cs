/*
 * Preference key strings, each spelled the same as its own constant name.
 */
namespace Bradadex.Member.Mobile;

public static class PreferencesConstants
{
	public const string VersionLastPrompted = "VersionLastPrompted";
	public const string LanguagePreference = "LanguagePreference";
	public const string DebugOnboardingEnabledPreference = "DebugOnboardingEnabledPreference";
	public const string DebugUseMemberPortalApiPreviewPreference = "DebugUseMemberPortalApiPreviewPreference";
}
