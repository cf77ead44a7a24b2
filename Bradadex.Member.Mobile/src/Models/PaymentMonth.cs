namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// The payment and billing history rows of one month, newest first (built by PaymentService).
/// </summary>
public class PaymentMonth
{
    public string MonthName { get; set; }

    public List<Payment> Payments { get; set; } = [];
}
