/*
 * A list of well-being reimbursement limits, each with a nullable IsCurrentReimbursement flag and
 * a nullable amount.
 */
using System.Collections.Generic;

namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// The member's well-being reimbursement limits.
/// </summary>
public class WellBeingLimitsResultData
{
    public ICollection<WellBeingLimit> WellBeingLimits { get; set; }
}

public class WellBeingLimit
{
    public bool? IsCurrentReimbursement { get; set; }

    public double? ReimbursementAmount { get; set; }
}
