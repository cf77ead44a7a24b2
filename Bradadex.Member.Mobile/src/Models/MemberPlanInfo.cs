namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// A plan year of the member together with its plan category (Medical, Dental...), which
/// FamilyService filters on before handing the plan years on as <see cref="PlanInfoMinified"/>.
/// </summary>
public class MemberPlanInfo : PlanInfoMinified
{
    public string ProductCatDesc { get; set; }
}
