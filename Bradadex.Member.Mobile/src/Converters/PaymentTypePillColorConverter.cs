/*
 * Turns a bound payment-type label into a theme color, resolved by resource key through
 * ResourcesHelper, for one-way display binding.
 */
using Bradadex.Member.Mobile.Helpers;

namespace Bradadex.Member.Mobile.Converters;

/// <summary>
/// Colors a payment-type pill by exact, case-sensitive label text; any unlisted label gets the same
/// gray as "Payment".
/// </summary>
public class PaymentTypePillColorConverter : IValueConverter
{
    public object? Convert(object? value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
    {
        // A null value also fails this type check, so it gets Transparent without any resource
        // lookup.
        if (value is not string)
        {
            return Colors.Transparent;
        }

        // Because of the discard arm, any string reaches a key, so only a missing resource can
        // yield Transparent here.
        var key = (value as string) switch
        {
            "Payment Refund" => "Green-200",
            "Payment Refund (Reversal)" => "Green-200",
            "Insufficient Funds" => "Primary-100",
            "Transfer In" => "Gray-100",
            "Transfer Out" => "Gray-100",
            "Payment" => "Gray-100",
            _ => "Gray-100"
        };

        return ResourcesHelper.GetValue(key, Colors.Transparent);
    }

    public object? ConvertBack(object? value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
    {
        // Converting a color back gives null, so no label is ever written back to the source.
        return null;
    }
}
