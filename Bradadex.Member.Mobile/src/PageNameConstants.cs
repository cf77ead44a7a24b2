/*
 * Page name strings: the first three come from nameof and follow their identifiers, while the rest
 * are literal titles that contain spaces or hyphens.
 */
namespace Bradadex.Member.Mobile;

public static class PageNameConstants
{
    public const string ApiErrorPage = nameof(ApiErrorPage);
    public const string ContactUsPage = nameof(ContactUsPage);
	public const string DrugCostDetailsPage = nameof(DrugCostDetailsPage);
	/// <summary>
	/// These literal values stay the same if the constant is renamed, unlike the nameof entries
	/// above.
	/// </summary>
	public const string DocumentCenter = "Document Center";
	public const string LanguagePreferences = "Language Preferences";
	public const string ProfileAndSettings = "Profile and Settings";
	public const string SecureMessaging = "Secure Messaging";
	public const string WellBeing = "Well-Being";
    public const string CommunicationPreferences = "Communication Preferences";
}
