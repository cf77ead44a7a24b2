namespace Bradadex.Member.Mobile.Models;

// do not change the member values
public enum MemberSelectType
{
    /// <summary>
    /// AdultVisit is 0, PediatricVisit 1, DischargeSummary 2. The existing comment says to keep
    /// these values.
    /// </summary>
    AdultVisit,
    PediatricVisit,
    DischargeSummary,
    UrgentCare = AdultVisit,
    PedAdolCare = PediatricVisit
}
