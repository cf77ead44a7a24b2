namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// Another insurance carrier that covers the member, and the order in which it applies.
/// </summary>
public class CoordinationOfBenefits
{
    public string CarrierName { get; set; }

    public string Type { get; set; }

    public string OrderApplied { get; set; }

    public DateTimeOffset? EffectiveDate { get; set; }
}
