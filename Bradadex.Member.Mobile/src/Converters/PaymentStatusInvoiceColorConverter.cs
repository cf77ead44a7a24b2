/*
 * Maps an invoice's rebill status to a resource color, so rebilled invoices show in gray and all
 * others in the primary color.
 */
using Bradadex.Member.Mobile.Helpers;
using Bradadex.Member.Mobile.Models;

namespace Bradadex.Member.Mobile.Converters;

public class PaymentStatusInvoiceColorConverter : IValueConverter
{
    public object? Convert(object? value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
    {
        if (value is not BillingHistoryInvoiceRebillStatus rebillStatus)
        {
            // A null value or a value of any other type gives a transparent color instead of
            // throwing.
            return Colors.Transparent;
        }

        // An enum value outside the three listed cases throws rather than falling back to a
        // default color.
        var key = rebillStatus switch
        {
            BillingHistoryInvoiceRebillStatus.None => "Primary",
            BillingHistoryInvoiceRebillStatus.PriorInvoice => "Primary",
            BillingHistoryInvoiceRebillStatus.RebilledInvoice => "Gray-600",
            _ => throw new ArgumentOutOfRangeException(nameof(value))
        };

        return ResourcesHelper.GetValue(key, Colors.Transparent);
    }

    public object? ConvertBack(object? value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
    {
        return null;
    }
}
