/*
 * Gathers the Medicaid renewal reminder keys as string constants whose values repeat their own
 * identifiers. Several come as a member form and a separately named child form, such as
 * `MedicaidReminder_TimeToRenew` and `MedicaidReminder_TimeToRenewChild`, rather than one key with
 * a parameter. The class holds only compile-time constants, with no state and nothing to set up or
 * call first, and the members are sorted by name.
 */
namespace Bradadex.Member.Mobile.Resources.Strings.MedicaidReminder;

public static class MedicaidReminderResourcesKeys
{
    public const string MedicaidReminder_Call = "MedicaidReminder_Call";
    /// <summary>
    /// The uppercase BRADADEX inside the name is also in the value. Because keys are plain
    /// case-sensitive strings, a value with different casing would be a different key.
    /// </summary>
    public const string MedicaidReminder_CallAnBRADADEXRenewalSpecialist = "MedicaidReminder_CallAnBRADADEXRenewalSpecialist";
    public const string MedicaidReminder_ChildDeadlineMissed = "MedicaidReminder_ChildDeadlineMissed";
    public const string MedicaidReminder_ChildsCoverageWillEnd = "MedicaidReminder_ChildsCoverageWillEnd";
    public const string MedicaidReminder_CompleteChildsRenewal = "MedicaidReminder_CompleteChildsRenewal";
    public const string MedicaidReminder_CompleteYourRenewal = "MedicaidReminder_CompleteYourRenewal";
    public const string MedicaidReminder_FindLDSS = "MedicaidReminder_FindLDSS";
    public const string MedicaidReminder_HaveParentCall = "MedicaidReminder_HaveParentCall";
    public const string MedicaidReminder_LetYourParentKnow = "MedicaidReminder_LetYourParentKnow";
    /// <summary>
    /// Three keys share the `NotTooLate` stem and only their suffixes tell them apart: none,
    /// `Child` and `Period`. A typo in a hand-written literal would quietly select a sibling key or
    /// none at all, whereas a misspelled constant fails to compile.
    /// </summary>
    public const string MedicaidReminder_NotTooLate = "MedicaidReminder_NotTooLate";
    public const string MedicaidReminder_NotTooLateChild = "MedicaidReminder_NotTooLateChild";
    public const string MedicaidReminder_NotTooLatePeriod = "MedicaidReminder_NotTooLatePeriod";
    public const string MedicaidReminder_OrVisitOur = "MedicaidReminder_OrVisitOur";
    public const string MedicaidReminder_RenewalWebPage = "MedicaidReminder_RenewalWebPage";
    public const string MedicaidReminder_RepHelpChildRenew = "MedicaidReminder_RepHelpChildRenew";
    public const string MedicaidReminder_RepHelpYouRenew = "MedicaidReminder_RepHelpYouRenew";
    public const string MedicaidReminder_TimeToRenew = "MedicaidReminder_TimeToRenew";
    public const string MedicaidReminder_TimeToRenewChild = "MedicaidReminder_TimeToRenewChild";
    public const string MedicaidReminder_ToKeepChildsCoverage = "MedicaidReminder_ToKeepChildsCoverage";
    public const string MedicaidReminder_ToLearnMore = "MedicaidReminder_ToLearnMore";
    public const string MedicaidReminder_ToRenewOrVisitOur = "MedicaidReminder_ToRenewOrVisitOur";
    public const string MedicaidReminder_VisitLDSSToKeep = "MedicaidReminder_VisitLDSSToKeep";
    public const string MedicaidReminder_VisitOur = "MedicaidReminder_VisitOur";
    public const string MedicaidReminder_VisitYourLDSS = "MedicaidReminder_VisitYourLDSS";
    public const string MedicaidReminder_YourCoverageWillEnd = "MedicaidReminder_YourCoverageWillEnd";
    public const string MedicaidReminder_YourDeadlineMissed = "MedicaidReminder_YourDeadlineMissed";
}
