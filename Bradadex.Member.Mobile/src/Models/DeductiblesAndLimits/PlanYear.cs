/*
 * Pairs a current-plan-year flag with localized display text, with no logic.
 */
namespace Bradadex.Member.Mobile.Models.DeductiblesAndLimits;

public class PlanYear
{
    public bool IsCurrentPlanYear { get; set; }
    public Models.Observables.LocalizedString? DisplayText { get; set; }
}
