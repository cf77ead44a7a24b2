/*
 * Groups a member's profile and settings into four nullable section objects. Only
 * CommunicationPreferencesSection and LanguageSection are defined here. A null section means it
 * was not supplied.
 */
using Bradadex.Member.Mobile.Abstractions.MemberPortalModels;
using Newtonsoft.Json;

namespace Bradadex.Member.Mobile.Models;

public class ProfileAndSettings
{
    public ContactInformationSection ContactInformation { get; set; }
    public CommunicationPreferencesSection CommunicationPreferences { get; set; }
    public SignInAndSecuritySection SignInAndSecurity { get; set; }
    /// <summary>
    /// The property shares its type's name, LanguageSection.
    /// </summary>
    public LanguageSection LanguageSection { get; set; }

}
public class CommunicationPreferencesSection
{
    /// <summary>
    /// This is a plain string, while the other two preferences are object-typed sections.
    /// </summary>
    public string PlanInformationAndDocs { get; set; }
    public UpdatesAndInsights UpdatesAndInsights { get; set; }
    public SmsConsent SmsConsent { get; set; }
}
public class LanguageSection
{
    public string FacetsLanguage { get; set; }
}
