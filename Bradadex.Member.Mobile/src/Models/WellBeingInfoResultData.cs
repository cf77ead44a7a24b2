namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// The well-being reimbursement form and the amount a member can be reimbursed in a year.
/// </summary>
public class WellBeingInfoResultData
{
    public string PdfLink { get; set; }

    public string ReimbursementValue { get; set; }

    public int? EligibilityDate { get; set; }
}
