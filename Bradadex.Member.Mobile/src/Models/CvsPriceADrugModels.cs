/*
 * Response shapes for a drug price lookup. A result carries a status code and description along
 * with a collection of plans. Each plan pairs brand and generic PriceADrug entries by PlanId, and
 * each entry has separate mail, retail and specialty DrugPrice blocks. Money amounts stay as
 * strings, while quantity and days supply are nullable ints.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace Bradadex.Member.Mobile.Models;

public class CvsPriceADrugResult
{
    public string StatusCode { get; set; }

    public string StatusDescription { get; set; }

    public ICollection<CvsPriceADrugPlan> Plans { get; set; }
}
public class CvsPriceADrugPlan
{
    /// <summary>
    /// Either side may be null when the plan prices only brand or only generic.
    /// </summary>
    public PriceADrug BrandDrug { get; set; }

    public PriceADrug GenericDrug { get; set; }

    public string PlanId { get; set; }
}
public class PriceADrug
{
    public DrugPrice MailPrice { get; set; }

    public DrugPrice RetailPrice { get; set; }

    public DrugPrice SpecialtyPrice { get; set; }

    public string DrugForm { get; set; }

    public string DrugName { get; set; }

    public string DrugStrength { get; set; }
}

public class DrugPrice
{
    public string CopayEmployer { get; set; }

    public string CostAnnual { get; set; }

    public string CostEmployer { get; set; }

    public string CostEmployerAnnual { get; set; }

    public string CostToday { get; set; }

    public string Deductible { get; set; }

    public bool? IsFlexPay { get; set; }

    public string HealthcareReimbursementAcctAppliedAmount { get; set; }

    public string MemberCopayAmount { get; set; }

    public string NdcId { get; set; }

    public string Penalties { get; set; }

    /// <summary>
    /// Holds a list, so one price can carry several reject messages, each with its own ShowPrice
    /// flag.
    /// </summary>
    public ICollection<CvsDrugRejectMessage> RejectMessage { get; set; }

    public string SecondaryClaimNumber { get; set; }

    public string SecondaryClaimSequenceNumber { get; set; }

    public string TotalDrugCost { get; set; }

    public string TotalDrugCostAnnual { get; set; }

    public string TotalDrugCostPerUnitAnnual { get; set; }

    /// <summary>
    /// These are the only numeric fields in DrugPrice; null means the value was not supplied.
    /// </summary>
    public int? TotalQuantity { get; set; }

    public int? DaysSupply { get; set; }
}
public class CvsDrugRejectMessage
{
    public string SettlementCode { get; set; }

    public string SettlementDescription { get; set; }

    public bool? ShowPrice { get; set; }
}
