using CommunityToolkit.Mvvm.ComponentModel;
using Bradadex.Member.Mobile.Models.Observables;

namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// One family member on the virtual care member select page; a disabled member shows a tooltip instead.
/// </summary>
public partial class MemberSelectModel : ObservableObject
{
    [ObservableProperty]
    private Member _member;

    [ObservableProperty]
    private bool _isDisabled;

    [ObservableProperty]
    private bool _isToolTipVisible;

    [ObservableProperty]
    private LocalizedString _disabledToolTipText;
}
