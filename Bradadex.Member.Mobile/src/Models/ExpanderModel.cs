using Bradadex.Member.Mobile.Models.Observables;

namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// A titled section whose content view is shown when expanded.
/// </summary>
public class ExpanderModel
{
    public LocalizedString Title { get; set; }

    public View Content { get; set; }
}
