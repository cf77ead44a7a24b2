using System.Collections.Generic;
using Bradadex.Member.Mobile.Models.Observables;

namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// A reimbursement topic with an optional icon; the colors are null unless a caller tints them.
/// </summary>
public class ReimbursementExpanderModel
{
    public string Icon { get; set; }

    public Color IconColor { get; set; }

    public LocalizedString Title { get; set; }

    public Color TitleColor { get; set; }

    public LocalizedString ContentDescription { get; set; }

    public Dictionary<ExpanderState, HeapEventInfo> HeapEventState { get; set; }

    public bool IsExpanded { get; set; }
}
