/*
 * Lists the communication preferences text keys in a class named for members. Every value starts
 * with `CommunicationPreferences_` and equals its own field name. Most options have a title key
 * plus a companion `Description` or `DescriptionText` key, and longer passages are split over
 * numbered keys (`Line1`/`Line2`, `Part1` to `Part3`) that remain separate strings. The members
 * appear sorted by name without regard to case, which is why `SendPaperlessNotificationsText`
 * comes before `SendPaperMailText`, so a new key belongs at its sorted position.
 */
namespace Bradadex.Member.Mobile.Resources.Strings.Members;
public static class MembersResourcesKeys
{
    public const string CommunicationPreferences_BillingRelatedDocs = "CommunicationPreferences_BillingRelatedDocs";
    public const string CommunicationPreferences_BillingRelatedDocsDescription = "CommunicationPreferences_BillingRelatedDocsDescription";
    public const string CommunicationPreferences_CareRelatedDocs = "CommunicationPreferences_CareRelatedDocs";
    public const string CommunicationPreferences_CareRelatedDocsDescription = "CommunicationPreferences_CareRelatedDocsDescription";
    /// <summary>
    /// The bare `CommunicationPreferences_Description` is a different string from each option's own
    /// key, such as `CommunicationPreferences_MoreOptionsDescription`. Matching is on the full
    /// text, so sharing the prefix does not link them.
    /// </summary>
    public const string CommunicationPreferences_Description = "CommunicationPreferences_Description";
    public const string CommunicationPreferences_EducationResources = "CommunicationPreferences_EducationResources";
    public const string CommunicationPreferences_EducationResourcesDescription = "CommunicationPreferences_EducationResourcesDescription";
    public const string CommunicationPreferences_EmailPreferencesText = "CommunicationPreferences_EmailPreferencesText";
    public const string CommunicationPreferences_EmailText = "CommunicationPreferences_EmailText";
    public const string CommunicationPreferences_EventsPromotions = "CommunicationPreferences_EventsPromotions";
    public const string CommunicationPreferences_EventsPromotionsDescription = "CommunicationPreferences_EventsPromotionsDescription";
    public const string CommunicationPreferences_GoPaperlessDescriptionText = "CommunicationPreferences_GoPaperlessDescriptionText";
    public const string CommunicationPreferences_GoPaperlessText = "CommunicationPreferences_GoPaperlessText";
    public const string CommunicationPreferences_MemberDescriptionText = "CommunicationPreferences_MemberDescriptionText";
    public const string CommunicationPreferences_MemberUpdatesInsightsText = "CommunicationPreferences_MemberUpdatesInsightsText";
    public const string CommunicationPreferences_MoreOptionsDescription = "CommunicationPreferences_MoreOptionsDescription";
    public const string CommunicationPreferences_MoreOptionsText = "CommunicationPreferences_MoreOptionsText";
    /// <summary>
    /// `_Label` and `_Prefix` are two keys sharing the `NotificationsWillBeSent` stem. Each value
    /// carries its full suffix, so the stem alone is not a key declared here.
    /// </summary>
    public const string CommunicationPreferences_NotificationsWillBeSent_Label = "CommunicationPreferences_NotificationsWillBeSent_Label";
    public const string CommunicationPreferences_NotificationsWillBeSent_Prefix = "CommunicationPreferences_NotificationsWillBeSent_Prefix";
    public const string CommunicationPreferences_PaperlessDisclaimer = "CommunicationPreferences_PaperlessDisclaimer";
    /// <summary>
    /// Three keys share the `PaperlessOptions_` stem: `BulkErrorSnack`, `ErrorSnack` and
    /// `SuccessSnack`. Nothing in this class ties them together beyond that stem.
    /// </summary>
    public const string CommunicationPreferences_PaperlessOptions_BulkErrorSnack = "CommunicationPreferences_PaperlessOptions_BulkErrorSnack";
    public const string CommunicationPreferences_PaperlessOptions_ErrorSnack = "CommunicationPreferences_PaperlessOptions_ErrorSnack";
    public const string CommunicationPreferences_PaperlessOptions_SuccessSnack = "CommunicationPreferences_PaperlessOptions_SuccessSnack";
    public const string CommunicationPreferences_PaperlessPreferencesText = "CommunicationPreferences_PaperlessPreferencesText";
    public const string CommunicationPreferences_PhoneDescriptionText = "CommunicationPreferences_PhoneDescriptionText";
    public const string CommunicationPreferences_PhoneText = "CommunicationPreferences_PhoneText";
    public const string CommunicationPreferences_PlanDocumentsText = "CommunicationPreferences_PlanDocumentsText";
    public const string CommunicationPreferences_PlanInfoDocumentsDescriptionText = "CommunicationPreferences_PlanInfoDocumentsDescriptionText";
    public const string CommunicationPreferences_PlanInfoDocumentsText = "CommunicationPreferences_PlanInfoDocumentsText";
    public const string CommunicationPreferences_PlanRelatedDocs = "CommunicationPreferences_PlanRelatedDocs";
    public const string CommunicationPreferences_PlanRelatedDocsDescription = "CommunicationPreferences_PlanRelatedDocsDescription";
    public const string CommunicationPreferences_ProvideFeedback = "CommunicationPreferences_ProvideFeedback";
    public const string CommunicationPreferences_ProvideFeedbackDescription = "CommunicationPreferences_ProvideFeedbackDescription";
    public const string CommunicationPreferences_SectionDetailsText = "CommunicationPreferences_SectionDetailsText";
    public const string CommunicationPreferences_SendPaperlessNotificationsText = "CommunicationPreferences_SendPaperlessNotificationsText";
    public const string CommunicationPreferences_SendPaperMailText = "CommunicationPreferences_SendPaperMailText";
    /// <summary>
    /// The uppercase SMS is kept as written in the value, so
    /// `CommunicationPreferences_SmsTermsOfUseLink` would be a different key.
    /// </summary>
    public const string CommunicationPreferences_SMSTermsOfUseLink = "CommunicationPreferences_SMSTermsOfUseLink";
    public const string CommunicationPreferences_StayInformedDescriptionText = "CommunicationPreferences_StayInformedDescriptionText";
    public const string CommunicationPreferences_StayInformedText = "CommunicationPreferences_StayInformedText";
    /// <summary>
    /// This differs from `CommunicationPreferences_PaperlessOptions_SuccessSnack` in both stem and
    /// suffix. Using one constant in place of the other still compiles but yields another string.
    /// </summary>
    public const string CommunicationPreferences_SuccessSnackText = "CommunicationPreferences_SuccessSnackText";
    public const string CommunicationPreferences_TextMessage_Description = "CommunicationPreferences_TextMessage_Description";
    /// <summary>
    /// The text message disclaimer is held in three keys: two numbered body lines here and a header
    /// just below. The numbers exist only in the names, and this class neither joins nor orders the
    /// pieces.
    /// </summary>
    public const string CommunicationPreferences_TextMessage_Disclaimer_Body_Line1 = "CommunicationPreferences_TextMessage_Disclaimer_Body_Line1";
    public const string CommunicationPreferences_TextMessage_Disclaimer_Body_Line2 = "CommunicationPreferences_TextMessage_Disclaimer_Body_Line2";
    public const string CommunicationPreferences_TextMessage_Disclaimer_Header = "CommunicationPreferences_TextMessage_Disclaimer_Header";
    public const string CommunicationPreferences_TextMessage_Hyperlink = "CommunicationPreferences_TextMessage_Hyperlink";
    public const string CommunicationPreferences_TextMessage_Preferences = "CommunicationPreferences_TextMessage_Preferences";
    /// <summary>
    /// `Provide_Mobile_Number` and `Provide_Mobile_Snackbar_Msg` share a stem but are independent
    /// keys. They differ only after `Provide_Mobile_`.
    /// </summary>
    public const string CommunicationPreferences_TextMessage_Provide_Mobile_Number = "CommunicationPreferences_TextMessage_Provide_Mobile_Number";
    public const string CommunicationPreferences_TextMessage_Provide_Mobile_Snackbar_Msg = "CommunicationPreferences_TextMessage_Provide_Mobile_Snackbar_Msg";
    public const string CommunicationPreferences_TextMessage_Title = "CommunicationPreferences_TextMessage_Title";
    public const string CommunicationPreferences_Title = "CommunicationPreferences_Title";
    public const string CommunicationPreferences_YourCareManagement = "CommunicationPreferences_YourCareManagement";
    /// <summary>
    /// `Part1` to `Part3` split one description into three separate constants. The class only names
    /// them and never concatenates them, so each part is a key of its own.
    /// </summary>
    public const string CommunicationPreferences_YourCareManagementDescription_Part1 = "CommunicationPreferences_YourCareManagementDescription_Part1";
    public const string CommunicationPreferences_YourCareManagementDescription_Part2 = "CommunicationPreferences_YourCareManagementDescription_Part2";
    public const string CommunicationPreferences_YourCareManagementDescription_Part3 = "CommunicationPreferences_YourCareManagementDescription_Part3";
}
