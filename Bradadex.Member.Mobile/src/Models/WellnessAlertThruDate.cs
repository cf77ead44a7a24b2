namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// The date the wellness alerts run through, as the portal sends it.
/// </summary>
public class WellnessAlertThruDate
{
    public string AsOfDate { get; set; }
}
