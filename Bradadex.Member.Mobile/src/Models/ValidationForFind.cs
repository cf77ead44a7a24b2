namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// The PCP search field a validation runs for.
/// </summary>
public enum ValidationForFind
{
    SearchByOption,
    State,
    ZipCode,
    County,
    City,
    MileRadius
}
