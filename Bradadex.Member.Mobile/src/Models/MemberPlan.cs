namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// One plan of a member. The Is* flags come with the plan data; the two date texts are built
/// from the dates for display.
/// </summary>
public class MemberPlan
{
    public string PlanName { get; set; }

    public string ProductCat { get; set; }

    public string ProductCatDesc { get; set; }

    public string ProductId { get; set; }

    public string Bcat { get; set; }

    public string EligibilityStatus { get; set; }

    public DateTimeOffset? EligibilityEffectiveDate { get; set; }

    public DateTimeOffset? PlanStartDate { get; set; }

    public DateTimeOffset? PlanEndDate { get; set; }

    public bool IsPcpRequired { get; set; }

    public bool IsMedicarePlan { get; set; }

    /// <summary>
    /// A Medicare plan whose category is Medical.
    /// </summary>
    public bool IsMedicalMedicarePlan => IsMedicarePlan && ProductCatDesc == "Medical";

    public bool IsASOMedicalPlan { get; set; }

    public bool IsNationsDental { get; set; }

    public bool IsCommercialDental { get; set; }

    public bool CanVisionPlanBeManaged { get; set; }

    /// <summary>
    /// A Medicare plan's vision benefits are managed on EyeMed's Medicare site.
    /// </summary>
    public bool IsMedicareEyeMed => IsMedicarePlan;

    /// <summary>
    /// The eligibility effective date as MM/dd/yyyy, or empty when unknown.
    /// </summary>
    public string EffectiveDate => EligibilityEffectiveDate?.ToString("MM/dd/yyyy") ?? string.Empty;

    /// <summary>
    /// "MM/dd/yyyy - MM/dd/yyyy" from the plan start and end dates, or empty when either is
    /// unknown.
    /// </summary>
    public string PlanYearRange => PlanStartDate.HasValue && PlanEndDate.HasValue
        ? $"{PlanStartDate:MM/dd/yyyy} - {PlanEndDate:MM/dd/yyyy}"
        : string.Empty;
}
