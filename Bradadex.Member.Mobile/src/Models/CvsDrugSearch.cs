/*
 * Plain data shapes for two results: member info, and a drug search. Each result wraps a Data
 * payload with an Errors list, a nullable IsSuccessful flag and a Status. In the drug search, Data
 * holds FindADrug entries. Each entry pairs brand and generic FindADrugInfo, and each of those has
 * separate mail and retail SubDrugInfo.
 */
using System.Collections.Generic;
using Bradadex.Member.Mobile.Abstractions.MemberPortalModels;

namespace Bradadex.Member.Mobile.Models;

public class CvsMemberInfoResult
{
    public CvsMemberInfoResultData Data { get; set; }

    public ICollection<string> Errors { get; set; }

    public bool? IsSuccessful { get; set; }

    /// <summary>
    /// The initializer makes every new instance report Success until Status is assigned. This value
    /// is set apart from IsSuccessful and Errors, so they can disagree.
    /// </summary>
    public CvsMemberInfoResultStatus? Status { get; set; } = CvsMemberInfoResultStatus.Success;
}

public class CvsMemberInfoResultData
{
    public string MemberToken { get; set; }

    public string PlanId { get; set; }

    public string IndexId { get; set; }
}

public class CvsFindADrugResult
{
    public CvsFindADrugResultData Data { get; set; }

    public ICollection<string> Errors { get; set; }

    public bool? IsSuccessful { get; set; }

    /// <summary>
    /// Defaults to Success on construction, the same as CvsMemberInfoResult.Status. Nothing here
    /// keeps it in step with IsSuccessful or Errors.
    /// </summary>
    public BradadexResult_cvsFindADrugResultStatus? Status { get; set; } = BradadexResult_cvsFindADrugResultStatus.Success;
}

public class CvsFindADrugResultData
{
    public ICollection<FindADrug> Drugs { get; set; }
}

public class FindADrug
{
    public FindADrugInfo BrandDrug { get; set; }

    public FindADrugInfo GenericDrug { get; set; }
}

public class FindADrugInfo
{
    public string GenericName { get; set; }

    public SubDrugInfo MailDrug { get; set; }

    public SubDrugInfo RetailDrug { get; set; }

    public string DrugForm { get; set; }

    public string DrugName { get; set; }

    public string DrugStrength { get; set; }
}

public class SubDrugInfo
{
    /// <summary>
    /// Supply and quantity are kept as strings, with no numeric parsing in this model.
    /// </summary>
    public string CommonDaysSupply { get; set; }

    public string CommonDispensedQuantity { get; set; }

    public string DeaClassCode { get; set; }

    public string GpiCode { get; set; }

    /// <summary>
    /// Nullable, so null marks an unset value, which is distinct from false.
    /// </summary>
    public bool? IsSpecialty { get; set; }

    public string NdcId { get; set; }
}
