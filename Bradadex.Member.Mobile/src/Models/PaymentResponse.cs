namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// The result the InstaMed web view hands back to the payment center.
/// </summary>
public class PaymentResponse
{
    public PaymentStatus PaymentStatus { get; set; }

    public DateTime ScheduledDate { get; set; }
}
