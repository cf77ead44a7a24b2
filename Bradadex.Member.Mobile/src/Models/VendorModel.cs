using System.Collections.Generic;
using Bradadex.Member.Mobile.Models.Observables;

namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// A virtual care vendor as shown on a vendor card and handed to the care type details page.
/// </summary>
public class VendorModel
{
    public string VendorName { get; set; }

    public LocalizedString VendorSubTitle { get; set; }

    public string ImageName { get; set; }

    public LocalizedString VisitCost { get; set; }

    public LocalizedString WaitTime { get; set; }

    public string VisitImage { get; set; }

    public LocalizedString VisitType { get; set; }

    public LocalizedString Description { get; set; }

    public List<LocalizedString> Attributes { get; set; }

    public string ButtonText { get; set; }

    public string HeapEventName { get; set; }

    public string HeapUXTarget { get; set; }
}
