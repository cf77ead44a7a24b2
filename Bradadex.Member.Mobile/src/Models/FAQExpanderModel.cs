using System.Collections.Generic;
using System.Collections.ObjectModel;
using Bradadex.Member.Mobile.Models.Observables;

namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// One question of a FAQ list: plain or rich answer text, optional bullets, and the analytics
/// event logged per expander state.
/// </summary>
public class FAQExpanderModel
{
    public LocalizedString Title { get; set; }

    public LocalizedString ContentText { get; set; }

    public FormattedString ContentRichText { get; set; }

    public ObservableCollection<BulletModel> BulletPoints { get; set; }

    public Dictionary<ExpanderState, HeapEventInfo> HeapEventState { get; set; }

    public bool IsExpanded { get; set; }
}
