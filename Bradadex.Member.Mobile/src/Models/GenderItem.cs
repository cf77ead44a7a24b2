using CommunityToolkit.Mvvm.ComponentModel;
using Bradadex.Member.Mobile.Models.Observables;

namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// One gender choice of the PCP sort and filter page.
/// </summary>
public partial class GenderItem : ObservableObject
{
    public GenderType Gender { get; init; }

    public LocalizedString GenderTitle { get; init; }

    [ObservableProperty]
    private bool _isChecked;
}
