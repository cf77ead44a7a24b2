using Microsoft.Maui.Controls.Maps;

namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// A pharmacy of the search results as a map pin: Label holds the pharmacy id, Address the city,
/// state and zip line. Index is its 1-based place by distance from the searched zip code, and
/// IsActive marks the selected pharmacy (the map and the list both follow it).
/// </summary>
public class PharmacyMapPin : Pin
{
    private bool _isActive;

    public string PharmacyName { get; set; }

    public string Street { get; set; }

    /// <summary>
    /// Miles from the searched zip code.
    /// </summary>
    public double Distance { get; set; }

    /// <summary>
    /// Miles from the closest pharmacy of the results.
    /// </summary>
    public double DistanceFromClosestPharmacy { get; set; }

    public int Index { get; set; }

    public bool IsActive
    {
        get => _isActive;
        set
        {
            if (_isActive == value)
            {
                return;
            }

            _isActive = value;
            OnPropertyChanged();
        }
    }
}
