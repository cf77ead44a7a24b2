/*
 * Maps an invoice's rebill status to the name of a PDF icon: red for normal and prior invoices,
 * gray for rebilled ones.
 */
using Bradadex.Member.Mobile.Models;

namespace Bradadex.Member.Mobile.Converters;

public class PaymentStatusInvoiceImageConverter : IValueConverter
{
    public object? Convert(object? value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
    {
        BillingHistoryInvoiceRebillStatus statusType;

        if (value is BillingHistoryInvoiceRebillStatus rebillStatus)
        {
            statusType = rebillStatus;
        }
        else
        {
            // A null value or a value of another type gets the plain icon name.
            return "file_pdf_light";
        }

        // Unlike the color converter, an unlisted enum value does not throw here; it falls back to
        // the plain icon.
        var displayImageKey = statusType switch
        {
            BillingHistoryInvoiceRebillStatus.None => "file_pdf_light_red",
            BillingHistoryInvoiceRebillStatus.PriorInvoice => "file_pdf_light_red",
            BillingHistoryInvoiceRebillStatus.RebilledInvoice => "file_pdf_light_gray",
            _ => "file_pdf_light",
        };

        return displayImageKey;
    }

    public object? ConvertBack(object? value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
    {
        return null;
    }
}
