using System.Collections.Generic;

namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// A well-being reimbursement request as the member signs it; Date is the purchase date as entered.
/// </summary>
public class CreateWellbeingClaimRequestModel
{
    public bool AcceptTermsAndConditions { get; set; }

    public string Category { get; set; }

    public double Cost { get; set; }

    public string Date { get; set; }

    public string Description { get; set; }

    public string Signature { get; set; }

    public ICollection<AttachmentModel> Files { get; set; }
}

/// <summary>
/// The address to poll for the claim id of a new request.
/// </summary>
public class CreateWellbeingClaimRequestResultData
{
    public string StatusUrl { get; set; }
}
