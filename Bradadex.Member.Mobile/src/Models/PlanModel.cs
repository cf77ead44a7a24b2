using Bradadex.Member.Mobile.Models.Observables;

namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// A plan feature shown as a card during onboarding.
/// </summary>
public class PlanModel
{
    public LocalizedString Title { get; set; }

    public LocalizedString Description { get; set; }

    public string ImageName { get; set; }
}
