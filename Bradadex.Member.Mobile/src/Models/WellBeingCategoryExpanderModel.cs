/*
 * A well-being category item: fixed display texts and an analytics map, plus IsSelected and
 * IsExpanded. The toolkit generates those two as notifying properties, so the view follows
 * selection and expansion.
 */
using System.Collections.Generic;
using CommunityToolkit.Mvvm.ComponentModel;
using Bradadex.Member.Mobile.Models.Observables;

namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// A selectable well-being category; IsSelected notifies so the expander shows the choice.
/// </summary>
public partial class WellBeingCategoryExpanderModel : ObservableObject
{
    public string Icon { get; set; }

    public LocalizedString Title { get; set; }

    public string Category { get; set; }

    public LocalizedString SubTitle { get; set; }

    public LocalizedString ContentDescription { get; set; }

    /// <summary>
    /// Keyed by ExpanderState; each state maps to its own HeapEventInfo.
    /// </summary>
    public Dictionary<ExpanderState, HeapEventInfo> HeapEventState { get; set; }

    [ObservableProperty]
    private bool _isSelected;

    [ObservableProperty]
    private bool _isExpanded;
}
