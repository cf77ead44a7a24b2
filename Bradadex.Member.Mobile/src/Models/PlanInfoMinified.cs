namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// A plan year of the member: its dates, and whether it is the current one (null when unknown).
/// </summary>
public class PlanInfoMinified
{
    public DateTimeOffset? BeginDate { get; set; }

    public DateTimeOffset? EndDate { get; set; }

    public bool? IsCurrentPlanYear { get; set; }
}
