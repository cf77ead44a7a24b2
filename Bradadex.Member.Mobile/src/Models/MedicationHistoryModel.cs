/*
 * Holds one medication fill for display: plain properties for drug, pharmacy and prescriber
 * details, plus an IsExpanded flag that the toolkit turns into a notifying property.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Bradadex.Member.Mobile.Models.Observables;

namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// One filled prescription in the member's medication history; IsExpanded opens its details.
/// </summary>
public partial class MedicationHistoryModel : ObservableObject
{
    /// <summary>
    /// Only IsExpanded raises PropertyChanged. The other properties are plain, so changing them
    /// after binding sends the view no notification.
    /// </summary>
    [ObservableProperty]
    private bool _isExpanded;

    public string Name { get; set; }

    public DateTime LastFilledDate { get; set; }

    public int RefillsRemaining { get; set; }

    public int Tablets { get; set; }

    public LocalizedString TabletType { get; set; }

    public string PharmacyName { get; set; }

    public string PharmacyAddress { get; set; }

    public string PharmacyPhone { get; set; }

    public string PrescriberName { get; set; }

    public string PrescriberPhone { get; set; }

    public string RegardingMpi { get; set; }
}
