namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// A plan category and its code. A record, so equal pairs collapse under Distinct.
/// </summary>
public record PlanType
{
    public string Name { get; set; }

    public string Abbreviation { get; set; }
}
