using System.Collections.Generic;
using Bradadex.Member.Mobile.Abstractions.MemberPortalModels;

namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// The family's plan benefits, per member.
/// </summary>
public class PlanBenefits
{
    public ICollection<MemberInformationWithPlanInfo> MemberInformation { get; set; }
}
