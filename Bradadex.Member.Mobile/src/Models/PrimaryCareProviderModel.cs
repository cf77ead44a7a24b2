/*
 * Holds one provider's details and derives display strings from them: name with specialty, a
 * one-line address, the joined languages and a plan label.
 */
using Bradadex.Member.Mobile.Models.Observables;

namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// A primary care provider as shown on the PCP cards, details and confirmation pages.
/// </summary>
public class PrimaryCareProviderModel
{
    public string Name { get; set; }

    public string Specialty { get; set; }

    public string Specialization { get; set; }

    public string Address { get; set; }

    public string City { get; set; }

    public string County { get; set; }

    public string State { get; set; }

    public string ZipCode { get; set; }

    public string PhoneNumber { get; set; }

    public bool IsNewPatientAllowed { get; set; }

    /// <summary>
    /// Starts as an empty list, so DisplayLanguages gives an empty string until languages are
    /// added.
    /// </summary>
    public List<string> Languages { get; set; } = [];

    public double? Distance { get; set; }

    public string MedicalNotes { get; set; }

    public string HospitalName { get; set; }

    public string Gender { get; set; }

    public DateTime? EffectiveDate { get; set; }

    public PlanStatus PlanStatus { get; set; }

    /// <summary>
    /// Placeholder item that makes the member list show its empty template.
    /// </summary>
    public bool IsEmptyView { get; set; }

    /// <summary>
    /// Name "Clinic" with Specialty "Pediatrics" gives "Clinic, Pediatrics". A blank or
    /// whitespace-only specialty gives Name alone.
    /// </summary>
    public string FullName => string.IsNullOrWhiteSpace(Specialty) ? Name : $"{Name}, {Specialty}";

    /// <summary>
    /// The parts are not checked, so missing values leave gaps such as ", , ".
    /// </summary>
    public string FullAddress => $"{Address}, {City}, {State} {ZipCode}";

    public string DisplayLanguages => Languages is null ? string.Empty : string.Join(", ", Languages);

    /// <summary>
    /// Only FutureEffective gets the future-plan label. Active, Termed and Unknown all show the
    /// current-plan text.
    /// </summary>
    public LocalizedString PlanStatusFormatted => PlanStatus == PlanStatus.FutureEffective
        ? new LocalizedString("PrimaryCareProvider_FuturePlan")
        : new LocalizedString("PrimaryCareProvider_CurrentPlan");
}
