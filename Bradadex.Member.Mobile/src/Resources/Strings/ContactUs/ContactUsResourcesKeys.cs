/*
 * Holds the string keys for the contact-us screen: crisis line labels and buttons, customer care
 * and e-support texts, chat and messaging entries, and year-round descriptions. Each public
 * constant's value equals its own name. Being const, the values are compiled into every use site
 * and are matched exactly, casing included.
 */
namespace Bradadex.Member.Mobile.Resources.Strings.ContactUs;

public static class ContactUsResourcesKeys
{
    /// <summary>
    /// The crisis keys come in label, phone or SMS, and text variants. Each is separate, so a
    /// change to one variant's wording needs its own entry edited.
    /// </summary>
    public const string ContactUs_988SuicideCrisis_Label = "ContactUs_988SuicideCrisis_Label";
    public const string ContactUs_988SuicideCrisis_Phone = "ContactUs_988SuicideCrisis_Phone";
    public const string ContactUs_988SuicideCrisis_Text = "ContactUs_988SuicideCrisis_Text";
    public const string ContactUs_Call = "ContactUs_Call";
    public const string ContactUs_CallESupport_Button = "ContactUs_CallESupport_Button";
    public const string ContactUs_Chat = "ContactUs_Chat";
    public const string ContactUs_ContactCustomerCareCenter_Message = "ContactUs_ContactCustomerCareCenter_Message";
    /// <summary>
    /// The call and SMS buttons have their own keys, apart from the label and number keys around
    /// them.
    /// </summary>
    public const string ContactUs_CrisisLifeLineCallButtonText = "ContactUs_CrisisLifeLineCallButtonText";
    public const string ContactUs_CrisisLifeLineSmsButtonText = "ContactUs_CrisisLifeLineSmsButtonText";
    public const string ContactUs_CrisisTextLine_Label = "ContactUs_CrisisTextLine_Label";
    public const string ContactUs_CrisisTextLine_SMS = "ContactUs_CrisisTextLine_SMS";
    public const string ContactUs_CustomerCare_Button = "ContactUs_CustomerCare_Button";
    public const string ContactUs_CustomerCare_TTYNumber = "ContactUs_CustomerCare_TTYNumber";
    public const string ContactUs_CustomerCareCenter_Text = "ContactUs_CustomerCareCenter_Text";
    public const string ContactUs_Email = "ContactUs_Email";
    /// <summary>
    /// The Esupport description keys use an upper-case E and lower-case s, while
    /// ContactUs_eSupport_Label uses the reverse. Each value must keep its own casing.
    /// </summary>
    public const string ContactUs_Esupport_Description1 = "ContactUs_Esupport_Description1";
    public const string ContactUs_Esupport_Description2 = "ContactUs_Esupport_Description2";
    public const string ContactUs_eSupport_Label = "ContactUs_eSupport_Label";
    public const string ContactUs_HelpIsAvailable_Label = "ContactUs_HelpIsAvailable_Label";
    public const string ContactUs_InAppMessaging = "ContactUs_InAppMessaging";
    /// <summary>
    /// The two numbered Medicare descriptions are separate entries, and
    /// ContactUs_NonMedicareYearRound_Description is the single counterpart key.
    /// </summary>
    public const string ContactUs_MedicareYearRound1_Description = "ContactUs_MedicareYearRound1_Description";
    public const string ContactUs_MedicareYearRound2_Description = "ContactUs_MedicareYearRound2_Description";
    /// <summary>
    /// The upper-case BRADADEX is part of this lookup string, so the entry name must use the same
    /// casing.
    /// </summary>
    public const string ContactUs_BRADADEXCareTeam_Text = "ContactUs_BRADADEXCareTeam_Text";
    public const string ContactUs_BRADADEXCrisisHotline_Label = "ContactUs_BRADADEXCrisisHotline_Label";
    public const string ContactUs_NAMI_Label = "ContactUs_NAMI_Label";
    public const string ContactUs_NamiCallButtonText = "ContactUs_NamiCallButtonText";
    public const string ContactUs_NamiEmailButtonText = "ContactUs_NamiEmailButtonText";
    /// <summary>
    /// The start-a-message texts come as a button and a description pair, next to the need-help
    /// label.
    /// </summary>
    public const string ContactUs_NeedHelp_Label = "ContactUs_NeedHelp_Label";
    public const string ContactUs_NonMedicareYearRound_Description = "ContactUs_NonMedicareYearRound_Description";
    public const string ContactUs_StartAMessage_Button = "ContactUs_StartAMessage_Button";
    public const string ContactUs_StartAMessage_Description = "ContactUs_StartAMessage_Description";
    public const string ContactUs_Title = "ContactUs_Title";
}
