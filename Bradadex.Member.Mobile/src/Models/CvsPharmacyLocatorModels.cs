/*
 * Models for pharmacy locator results. CvsPrimaryPharmacyResult and CvsPharmacy carry many of the
 * same location and network fields but share no base type. The same Distance parsing and address
 * formatting are written out in each, so a change to one must be copied to the other. CvsPharmacy
 * adds service flags and a nested CvsAdditionalDetails. The primary result instead holds some of
 * those details, such as county, license and indicators, directly and partly as bool? values.
 */
using System.Collections.Generic;
using Bradadex.Member.Mobile.Abstractions.MemberPortalModels;

namespace Bradadex.Member.Mobile.Models;

public class CvsPrimaryPharmacyResult
{
    public string Name { get; set; }

    public string Zip { get; set; }

    public ICollection<CvsPharmacyWorkingHours> WorkingHours { get; set; }

    public string State { get; set; }

    public string Distance { get; set; }

    public string Address { get; set; }

    /// <summary>
    /// Parses Distance with double.TryParse in the current culture, and returns 0.0 when the value
    /// is null, empty or not numeric. For example, "2.5" gives 2.5, but "2.5 mi" gives 0.0, so a
    /// bad value can't be told apart from a real zero distance.
    /// </summary>
    public double DistanceAsDouble
    {
        get
        {
            if (double.TryParse(Distance, out double w))
                return w;
            return 0.0;
        }
    }

    public string City { get; set; }

    public string PharmacyId { get; set; }

    public string Npi { get; set; }

    public string StoreId { get; set; }

    public string PhoneNumber { get; set; }

    public string Latitude { get; set; }

    public string Longitude { get; set; }

    public bool? IsMaintenanceChoice { get; set; }

    public bool? Is90DayRetail { get; set; }

    public bool? IsVaccineNetwork { get; set; }

    public bool? IsProximityNetwork { get; set; }

    /// <summary>
    /// Nullable like the other flags, so null means the flag was not supplied.
    /// </summary>
    public bool? PrefPharmInd { get; set; }

    public string StateLicense { get; set; }

    public bool? PhysicalDisabilityInd { get; set; }

    public string County { get; set; }

    public bool? CctInd { get; set; }

    public string DispenseType { get; set; }

    public bool? IsMemberChosen { get; set; }

    /// <summary>
    /// Built on each read, never stored. City "Austin", State "TX" and Zip "78701" give "Austin, TX
    /// 78701". Null parts become empty text, so the comma and space still appear.
    /// </summary>
    public string CityStateZip
    {
        get { return $"{City}, {State} {Zip}"; }
    }

    /// <summary>
    /// Joins Address to CityStateZip with ", ". A null Address leaves a leading ", ", because
    /// string concatenation treats null as empty.
    /// </summary>
    public string FullAddress
    {
        get
        {
            return Address + ", " + CityStateZip;
        }
    }
}
/// <summary>
/// Day names and times stay raw strings, and no time parsing or ordering is done here.
/// </summary>
public class CvsPharmacyWorkingHours
{
    public string Weekday { get; set; }

    public string StartTime { get; set; }

    public string EndTime { get; set; }

    public string BreakStart { get; set; }

    public string BreakEnd { get; set; }

}
/// <summary>
/// Reuses the CvsPrimaryPharmacyResult fields but has no FullAddress or IsMemberChosen. It adds
/// service-availability flags and dispense-type fields instead.
/// </summary>
public class CvsPharmacy
{
    public string Name { get; set; }

    public string Zip { get; set; }

    public ICollection<CvsPharmacyWorkingHours> WorkingHours { get; set; }

    public string State { get; set; }

    public string Distance { get; set; }

    public string Address { get; set; }

    /// <summary>
    /// Same parsing as CvsPrimaryPharmacyResult.DistanceAsDouble: an unparseable Distance gives
    /// 0.0.
    /// </summary>
    public double DistanceAsDouble
    {
        get
        {
            if (double.TryParse(Distance, out double w))
                return w;
            return 0.0;
        }
    }

    public string City { get; set; }

    public string PharmacyId { get; set; }

    public string Npi { get; set; }

    public string StoreId { get; set; }

    public string PhoneNumber { get; set; }

    public string Latitude { get; set; }

    public string Longitude { get; set; }

    public bool? IsMaintenanceChoice { get; set; }

    public bool? Is90DayRetail { get; set; }

    public bool? IsVaccineNetwork { get; set; }

    public bool? IsProximityNetwork { get; set; }

    public string ClassCode { get; set; }

    public string DispenseTypeCode { get; set; }

    public string DispenseTypeDescription { get; set; }

    public string DispenseTypeName { get; set; }

    public bool? HasBloodPressureScreening { get; set; }

    public bool? HasDME { get; set; }

    public bool? HasDelivery { get; set; }

    public bool? HasDriveThru { get; set; }

    public bool? HasFluShots { get; set; }

    public bool? HasOnsiteClinic { get; set; }

    public bool? HasVaccination { get; set; }

    public bool? Is24Hours { get; set; }

    public bool? Is7Days { get; set; }

    public bool? Is90DayRXMaintenance { get; set; }

    public bool? IsPreferredNetwork { get; set; }

    public bool? PreparesCompounds { get; set; }

    /// <summary>
    /// The indicators here are strings, whereas CvsPrimaryPharmacyResult keeps CctInd and
    /// PhysicalDisabilityInd as bool?. Any code mapping between the two must convert them.
    /// </summary>
    public CvsAdditionalDetails AdditionalDetails { get; set; }

    /// <summary>
    /// Same format as the primary result's CityStateZip. For example, City "Austin", State "TX" and
    /// Zip "78701" give "Austin, TX 78701".
    /// </summary>
    public string CityStateZip
    {
        get { return $"{City}, {State} {Zip}"; }
    }
}
public class CvsAdditionalDetails
{
    public string CctIndicator { get; set; }

    public string County { get; set; }

    public string PharmacyType { get; set; }

    public string PhysicalDisabilityIndicator { get; set; }

    public string StateLicense { get; set; }

    public string WebsiteURL { get; set; }

    public string SpokenLanguages { get; set; }

}
