/*
 * Derives a short title from a rejection message, taken either from a plain string or from the
 * SettlementDescription of the first item in a PriceADrugRejectionMessage collection.
 */
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;

namespace Bradadex.Member.Mobile.Converters;

public class RejectionMessageTitleConverter : IValueConverter
{
    private static readonly LocalizedString AdditionalInformation = new("DrugCostPharmacySearch_AdditionalInformation");

    public object Convert(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
    {
        string? title = null;

        if (value is string message)
            title = message;
        else if (value is ICollection<PriceADrugRejectionMessage> rejectionMessages)
            title = rejectionMessages.FirstOrDefault()?.SettlementDescription;

        // A null value, an empty collection or a missing description all end here as string.Empty.
        if (string.IsNullOrEmpty(title))
            return string.Empty;

        // A title with no colon falls back to the shared localized AdditionalInformation text.
        // Otherwise the part before the first colon is returned, so "Refill too soon: wait" gives
        // "Refill too soon".
        if (!title.Contains(':', StringComparison.InvariantCultureIgnoreCase))
            return AdditionalInformation.Value;

        return title.Split(':')[0];
    }

    public object ConvertBack(Object value, Type targetType, Object parameter, System.Globalization.CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
