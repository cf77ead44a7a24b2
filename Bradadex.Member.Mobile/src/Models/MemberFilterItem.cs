using CommunityToolkit.Mvvm.ComponentModel;

namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// A family member's switch on the claims filter page.
/// </summary>
public partial class MemberFilterItem : ObservableObject
{
    [ObservableProperty]
    private bool _enableFilter;

    [ObservableProperty]
    private bool _isFocused;

    public string Name { get; set; }

    public string MemberID { get; set; }

    public bool IsLoggedInUser { get; set; }
}
