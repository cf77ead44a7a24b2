using Bradadex.Member.Mobile.Models.Observables;

namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// A service type with its in- and out-of-network cost.
/// </summary>
public class CostShare
{
    public LocalizedString Type { get; set; }

    public string InNetworkCost { get; set; }

    public string OutOfNetworkCost { get; set; }
}
