using Bradadex.Member.Mobile.Models;

namespace Bradadex.Member.Mobile.Views.Claims.Templates;

/// <summary>
/// Chooses a service line template by the line's claim type: Dental, Pharmacy and Facility get their own templates,
/// any other type gets MedicalTemplate.
/// </summary>
public class ClaimTypeTemplateSelector : DataTemplateSelector
{
    public DataTemplate MedicalTemplate { get; set; }
    public DataTemplate DentalTemplate { get; set; }
    public DataTemplate PharmacyTemplate { get; set; }
    public DataTemplate FacilityTemplate { get; set; }

    protected override DataTemplate OnSelectTemplate(object item, BindableObject container) => (item as ClaimLineItem)?.ClaimType switch
    {
        "Dental" => DentalTemplate,
        "Pharmacy" => PharmacyTemplate,
        "Facility" => FacilityTemplate,
        _ => MedicalTemplate
    };
}
