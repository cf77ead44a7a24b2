using System.Collections.ObjectModel;

namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// The well-being reimbursement request the request flow fills in step by step; the plan-year
/// limits come from the reimbursements page or card that starts it.
/// </summary>
public class ReimbursementRequestModel
{
    public bool IsEligibleForFinicalReimbursement { get; set; }

    public List<ReimbursementInfo> ReimbursementLimits { get; set; } = [];

    public string ItemOrServiceDescription { get; set; }

    public WellBeingCategoryExpanderModel Category { get; set; }

    public string PurchaseDate { get; set; }

    public string PurchaseAmount { get; set; }

    public ObservableCollection<AttachmentModel> Attachments { get; set; }

    /// <summary>
    /// Clears what the member entered for a new request; the limits and eligibility stay.
    /// </summary>
    public void Reset()
    {
        ItemOrServiceDescription = null;
        Category = null;
        PurchaseDate = null;
        PurchaseAmount = null;
        Attachments = null;
    }
}
