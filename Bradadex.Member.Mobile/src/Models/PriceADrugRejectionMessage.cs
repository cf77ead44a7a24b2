using CommunityToolkit.Mvvm.ComponentModel;

namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// A pricing rejection message; IsExpanded notifies so its row opens and closes in place.
/// </summary>
public partial class PriceADrugRejectionMessage : ObservableObject
{
    public string SettlementDescription { get; set; }

    [ObservableProperty]
    private bool _isExpanded;
}
