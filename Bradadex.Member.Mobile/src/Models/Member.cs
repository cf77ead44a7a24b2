/*
 * Holds one family member's identity, plan and contact data and derives plan standing from it.
 * MedicalPlanStatus reduces the flag and the plans to a PlanStatus, and IsActiveOrTermed and
 * IsActiveAnd12YearsOrOlder both read that result, so all three follow one rule.
 */
using System.Collections.Generic;
using System.Linq;

namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// One person of the family: the subscriber (see Family.ToMember) or a dependent.
/// </summary>
public class Member
{
    public string MemberId { get; set; }

    public string Mpi { get; set; }

    public string FirstName { get; set; }

    public string LastName { get; set; }

    /// <summary>
    /// Null parts are not skipped: FirstName "Ann" with LastName null gives "Ann " with a trailing
    /// space.
    /// </summary>
    public string FullName => $"{FirstName} {LastName}";

    public string FamilyRole { get; set; }

    public string BirthDate { get; set; }

    public string Gender { get; set; }

    public int? Age { get; set; }

    public bool? IsSubscriber { get; set; }

    public bool? IsDependent { get; set; }

    public bool? IsPriviledged { get; set; }

    public bool? HasActiveMedicalPlan { get; set; }

    public bool? HasCostShare { get; set; }

    public ContactInformation ContactInformation { get; set; }

    public ICollection<MemberPlan> Plans { get; set; }

    public ICollection<CoordinationOfBenefits> CoordinationOfBenefits { get; set; }

    public bool IsActiveOrTermed => MedicalPlanStatus is PlanStatus.Active or PlanStatus.Termed;

    /// <summary>
    /// A null Age makes the lifted comparison false, so a member of unknown age never passes. Age
    /// 11 fails and Age 12 passes.
    /// </summary>
    public bool IsActiveAnd12YearsOrOlder() => MedicalPlanStatus == PlanStatus.Active && Age >= 12;

    /// <summary>
    /// Same rule as Family.MedicalPlanStatus: the HasActiveMedicalPlan flag first, then the first
    /// Medical plan's eligibility status.
    /// </summary>
    public PlanStatus MedicalPlanStatus
    {
        get
        {
            if (HasActiveMedicalPlan == true)
            {
                return PlanStatus.Active;
            }

            // Only the first plan whose ProductCatDesc equals "Medical" exactly, case-sensitive,
            // counts. With Plans null or no such plan, the statuses compared below are null.
            var memberPlan = Plans?.FirstOrDefault(x => x.ProductCatDesc == "Medical");
            if (string.Equals(memberPlan?.EligibilityStatus, EligibilityStatuses.Inactive, StringComparison.OrdinalIgnoreCase))
            {
                return PlanStatus.Termed;
            }

            if (string.Equals(memberPlan?.EligibilityStatus, EligibilityStatuses.PendingActivation, StringComparison.OrdinalIgnoreCase))
            {
                return PlanStatus.FutureEffective;
            }

            // Any status other than the two above, and a missing Medical plan, end here unless the
            // flag was true.
            return PlanStatus.Unknown;
        }
    }
}
