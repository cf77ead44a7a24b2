namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// None is the default, meaning not rebilled.
/// </summary>
public enum BillingHistoryInvoiceRebillStatus
{
	None,           // Not rebilled
	RebilledInvoice,    // Has a prior invoice -x-?, and can be viewed clicking this object
	PriorInvoice    // This is a prior invoice -x-
}
