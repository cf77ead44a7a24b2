/*
 * Lists the preventive care text keys as string constants equal to their own identifiers. The
 * prefixes vary (`MemberPreventiveCareReminders_`, `PreventiveCare_`, `PreventiveCareReminders_`,
 * `PreventiveDetails_`), and some keys, such as `RecordsUpdatedOn`, have no prefix at all, so
 * nothing in their value ties them to preventive care. The members are sorted by name, which puts
 * the `MemberPreventiveCareReminders_` key first.
 */
namespace Bradadex.Member.Mobile.Resources.Strings.PreventiveCare;

public static class PreventiveCareResourcesKeys
{
    public const string MemberPreventiveCareReminders_UpdateRecordTakesTimeframeLabel = "MemberPreventiveCareReminders_UpdateRecordTakesTimeframeLabel";
    public const string PreventiveCare_NoReminders_Description = "PreventiveCare_NoReminders_Description";
    public const string PreventiveCare_NoReminders_Title = "PreventiveCare_NoReminders_Title";
    public const string PreventiveCare_ReminderDueDate = "PreventiveCare_ReminderDueDate";
    /// <summary>
    /// There are six `ReminderType_` keys, each carrying its type name after the stem in both field
    /// and value. For example, `ReminderType_Screening` has the value
    /// `PreventiveCare_ReminderType_Screening`.
    /// </summary>
    public const string PreventiveCare_ReminderType_AdolescentImmunization = "PreventiveCare_ReminderType_AdolescentImmunization";
    public const string PreventiveCare_ReminderType_AdultImmunization = "PreventiveCare_ReminderType_AdultImmunization";
    public const string PreventiveCare_ReminderType_ChildhoodImmunization = "PreventiveCare_ReminderType_ChildhoodImmunization";
    public const string PreventiveCare_ReminderType_DiabetesCare = "PreventiveCare_ReminderType_DiabetesCare";
    public const string PreventiveCare_ReminderType_Screening = "PreventiveCare_ReminderType_Screening";
    public const string PreventiveCare_ReminderType_WellCareVisit = "PreventiveCare_ReminderType_WellCareVisit";
    public const string PreventiveCare_Title = "PreventiveCare_Title";
    public const string PreventiveCareDescriptionLabel = "PreventiveCareDescriptionLabel";
    public const string PreventiveCareReminders_NoRemindersText = "PreventiveCareReminders_NoRemindersText";
    public const string PreventiveCareReminders_PCP_Disclaimer = "PreventiveCareReminders_PCP_Disclaimer";
    public const string PreventiveCareReminders_Title = "PreventiveCareReminders_Title";
    public const string PreventiveCareRemindersTalkToDoc = "PreventiveCareRemindersTalkToDoc";
    public const string PreventiveCareScheduleWithSameVisitText = "PreventiveCareScheduleWithSameVisitText";
    /// <summary>
    /// The two `NoPrimaryCareProvider` keys differ only by the trailing `_DoctorFacilitySearch`,
    /// and each is a complete, separate key.
    /// </summary>
    public const string PreventiveDetails_NoPrimaryCareProvider = "PreventiveDetails_NoPrimaryCareProvider";
    public const string PreventiveDetails_NoPrimaryCareProvider_DoctorFacilitySearch = "PreventiveDetails_NoPrimaryCareProvider_DoctorFacilitySearch";
    public const string PreventiveDetails_PhoneNumberUnavailable = "PreventiveDetails_PhoneNumberUnavailable";
    public const string PreventiveDetails_TalkToYourDoctor = "PreventiveDetails_TalkToYourDoctor";
    /// <summary>
    /// This unprefixed key and the three after it sort after all the prefixed ones because "Rec",
    /// "Rem" and "V" come after "P".
    /// </summary>
    public const string RecordsUpdatedOn = "RecordsUpdatedOn";
    public const string RemindersDisclaimerLine_1 = "RemindersDisclaimerLine_1";
    public const string RemindersNoneFoundText = "RemindersNoneFoundText";
    public const string ViewDependentPreventiveCare = "ViewDependentPreventiveCare";
}
