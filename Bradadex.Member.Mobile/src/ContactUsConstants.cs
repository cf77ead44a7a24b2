/*
 * Holds support and crisis contact details and a three-line mailing address.
 */
namespace Bradadex.Member.Mobile;

public static class ContactUsConstants
{
    public const string TechnicalSupportPhoneNumber = "1-800-555-0101";
    public const string TechnicalSupportEmail = "support@health-plan.example";
    public const string BradadexCrisisHotlinePhoneNumber = "1-800-555-0102";
    public const string MedicareCustomerCarePhoneNumber = "1-800-555-0103";
    /// <summary>
    /// Digits only, so it can be dialed; the AsText twin that follows includes letters for display
    /// and cannot be dialed as it stands.
    /// </summary>
    public const string CrisisLifeLinePhoneNumber = "1-800-273-8255";
    public const string CrisisLifeLinePhoneNumberAsText = "1-800-273-TALK (8255)";
    
    // Message Based Help Lines
    public const string CrisisLifeLineSmsNumber = "988";
    /// <summary>
    /// A short code, paired with the default message below to prefill a text message.
    /// </summary>
    public const string CrisisTextLineSmsNumber = "741741";
    public const string CrisisTextLineSmsDefaultMessage = "HELLO";
    
    /// <summary>
    /// Same split as the lifeline pair: dialable digits here, lettered display text in the next
    /// member.
    /// </summary>
    public const string NamiPhoneNumber = "1-800-950-6264";
    public const string NamiPhoneNumberAsText = "1-800-950-NAMI (6264)";
    public const string NamiEmail = "info@nami.org";

    /// <summary>
    /// The three address lines go together and are read in member order.
    /// </summary>
    public const string BRADADEXAddressLine1 = "HEALTH PLAN INC";
    public const string BRADADEXAddressLine2 = "PO BOX 00000";
    public const string BRADADEXAddressLine3 = "ANYTOWN, NY 00000-0000";
}
