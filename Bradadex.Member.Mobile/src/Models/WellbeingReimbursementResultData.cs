using System.Collections.Generic;

namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// Whether the member can be reimbursed for well-being purchases, and the amounts per plan year.
/// </summary>
public class WellbeingReimbursementResultData
{
    public bool? EligibleForFinicalReimbursement { get; set; }

    public ICollection<ReimbursementInfo> ReimbursementInfo { get; set; }
}

public class ReimbursementInfo
{
    public string EligibilityYear { get; set; }

    public bool? isCurrentYear { get; set; }

    public double? ReimbursementMaxAmount { get; set; }

    public double? ReimbursementAmountMet { get; set; }

    public double? ReimbursementRemainingAmount { get; set; }

    public bool IsReimbursementLimitReached => ReimbursementRemainingAmount <= 0;
}
