namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// A priced drug shown in the drug search results.
/// </summary>
public class PriceADrugModel
{
    public string CostSavings { get; set; }

    public string DrugName { get; set; }

    /// <summary>
    /// The CVS price this model shows.
    /// </summary>
    public DrugPrice Price { get; set; }

    public override string ToString() => $"{DrugName}: {CostSavings}";
}
