using Bradadex.Member.Mobile.Models;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Bradadex.Member.Mobile.Services;

/// <summary>
/// Service that interacts with CVS Caremark API
/// </summary>
public interface ICvsService
{
    /// <summary>
    /// Retrieve the list of CVS pharmacies that meet the search criteria
    /// </summary>
    /// <param name="family">The family data loaded from the session</param>
    /// <param name="zipCode">5-numerical string representing the zipcode</param>
    /// <returns>Collections of CVS pharmacies</returns>
    Task<ICollection<CvsPharmacy>> FindPharmacies(Family family, string zipCode);

    /// <summary>
    /// Retrieves a list of possible Medications (drugs) based on a search pattern, also called FindADrug
    /// </summary>
    /// <param name="family">The family data loaded from the session</param>
    /// <param name="searchText">Text to search</param>
    /// <returns>Collection of CVS medications</returns>
    Task<CvsFindADrugResultData> FindDrugsAsync(Family family, string searchText, CancellationToken cancellationToken);

    /// <summary>
    /// Retrieves the primary pharmacy details based on the provided family information.
    /// </summary>
    /// <param name="family">The family data loaded from the session</param>
    /// <returns>A callable dynamo execute result containing the details of the primary pharmacy.</returns>
    Task<CvsPrimaryPharmacyResult> RetrievePrimaryPharmacyAsync(Family family);

    /// <summary>
    /// Retrieves the price of a drug from a specific pharmacy, referenced by its NABP (service id)
    /// </summary>
    /// <param name="family">The family data loaded from the session</param>
    /// <param name="subDrugInfo">Sub drug information containing the unique code</param>
    /// <param name="pharmacyId">Pharmacy NABP</param>
    Task<CvsPriceADrugResult> CvsPriceADrugAsync(Family family, SubDrugInfo subDrugInfo, string pharmacyId);

    /// <summary>
    /// Marks a pharmacy as primary
    /// </summary>
    /// <param name="pharmacyId">Pharmacy Id, also called nabp</param>
    Task<bool> SetPrimaryPharmacy(Family family, string pharmacyId);

    /// <summary>
    /// Cleans up the CVS member data in the session manager
    /// </summary>
    void ResetCvsMemberData();

}
