using Bradadex.Member.Mobile.Models.Observables;

namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// A Vitality rewards tile: image name, title and description.
/// </summary>
public class VitalityModel
{
    public string ImageName { get; set; }

    public LocalizedString Title { get; set; }

    public LocalizedString Description { get; set; }
}
