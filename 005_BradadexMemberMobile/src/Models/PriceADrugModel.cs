namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// A priced drug shown in the drug search results.
/// </summary>
public class PriceADrugModel
{
    public string CostSavings { get; set; }
}
