/*
 * Virtual care phone numbers and provider links in one class, and display titles for care types in
 * a second class.
 */
namespace Bradadex.Member.Mobile;

public static class VirtualCareConstants
{
    public const string EmergencyNumber = "911";
    /// <summary>
    /// Support number written with dashes and a leading 1, unlike the bare digits of
    /// EmergencyNumber.
    /// </summary>
    public const string SYTANIXErrorSupportNumber = "1-800-555-0100";
    public const string StartWithGalileoLink = "https://galileohealth.com/dl/welcome?partner-id=YOUR_PARTNER_ID";
    public const string StartWithMaeLoginLink = "https://www.meetmae.com/login";
    public const string GoToElektraLink = "https://www.elektrahealth.com/lp/partner/";
    public const string OpheliaLink = "https://my.ophelia.com/welcome";
    /// <summary>
    /// Holds a full query string that is already percent-encoded, so it must not be encoded a
    /// second time.
    /// </summary>
    public const string ArrayHealthLink = "https://mychart.keycare.org/MyChart/app/providers/search?utm_source=ArrayBC&utm_medium=Website&utm_campaign=Patient%7CArrayBC+Patient";
    public const string CharlieLink = "https://www.charliehealth.com/";
    public const string AptiHealthLink = "https://home.aptihealth.com/auth/self-signup/primary";
    public const string ValeraLink = "https://www.valerahealth.com/";
    public const string BraveHealthLink = "https://bebravehealth.com/newpatient/";
    public const string AmwellLink = "https://www.amwell.com/";
    public const string CorporateLactationServicesLink = "https://lactation.example/";
}

/// <summary>
/// Display titles whose text can differ from the VirtualCareType names: EverydayCare, for example,
/// holds Everyday Health Care.
/// </summary>
public static class VirtualCareTypeConstants
{
    public const string UrgentCare = "Urgent Care";
    public const string EverydayCare = "Everyday Health Care";
    public const string PediatricAdolescentCare = "Pediatric & Adolescent Care";
    public const string BehavioralHealthCare = "Behavioral Health Care";
    public const string NutritionAndDiet = "Nutrition and Diet";
    public const string PregnancyDoulaSupport = "Pregnancy Doula Support";
    public const string MenopauseCare = "Menopause Care";
    /// <summary>
    /// WomenCare and LittleFootprints have no matching VirtualCareType member.
    /// </summary>
    public const string WomenCare = "Women's Care";
    public const string LittleFootprints = "Little Footprints";
}
