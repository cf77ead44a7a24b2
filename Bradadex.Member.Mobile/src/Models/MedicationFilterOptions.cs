namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// How the medication history is narrowed and sorted: the member (by Mpi, none for all), the
/// prescriber ("All" or empty for all), the year of the last fill and the order. Prescribers are
/// the names the filter page offers.
/// </summary>
public class MedicationFilterOptions
{
    public string Mpi { get; set; }

    public string Priscriber { get; set; }

    public int SortYear { get; set; } = DateTime.Now.Year;

    public MedicationSortOrder SortOrder { get; set; }

    public List<string> Prescribers { get; set; } = [];
}
