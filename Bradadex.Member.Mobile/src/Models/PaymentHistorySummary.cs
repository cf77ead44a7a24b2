namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// One past payment (mapped from the portal's payment history summary).
/// </summary>
public class PaymentHistorySummary
{
    public DateTimeOffset? PaymentDate { get; set; }

    public double? Amount { get; set; }

    public double? Balance { get; set; }

    public string AuthNumber { get; set; }

    public string Type { get; set; }
}
