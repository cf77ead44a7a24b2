/*
 * Turns a transaction's status into a localized title and a chip background color, and its amount
 * into a text color. Color keys go through ResourcesHelper with Colors.Transparent as the second
 * argument. A value of the wrong type gives LocalizedString.Empty or Colors.Transparent instead of
 * a lookup.
 */
using System.Globalization;
using Bradadex.Common.Extensions;
using Bradadex.Member.Mobile.Helpers;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;

namespace Bradadex.Member.Mobile.Converters;

public class NationTransactionStatusTitleConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is not TransactionStatus transactionStatus)
        {
            return LocalizedString.Empty;
        }

        // Approved, Declined, Reversal and BenefitLoad each map to their own resource key; any
        // other TransactionStatus throws NotImplementedException.
        LocalizedString result = transactionStatus switch
        {
            TransactionStatus.Approved => new LocalizedString("BenefitsAndCoverage_NationsPrepaidExpense_Approved"),
            TransactionStatus.Declined => new LocalizedString("BenefitsAndCoverage_NationsPrepaidExpense_Declined"),
            TransactionStatus.Reversal => new LocalizedString("BenefitsAndCoverage_NationsPrepaidExpense_Reversal"),
            TransactionStatus.BenefitLoad => new LocalizedString("BenefitsAndCoverage_NationsPrepaidExpense_BenefitLoad"),
            _ => throw new NotImplementedException()
        };

        return result;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return null!;
    }
}

public class NationTransactionStatusChipBackgroundConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is not TransactionStatus transactionStatus)
        {
            return Colors.Transparent;
        }

        // Declined is the only status that gets Primary-100; the other three listed share
        // Green-200, and unlisted statuses throw.
        string result = transactionStatus switch
        {
            TransactionStatus.Approved => "Green-200",
            TransactionStatus.Declined => "Primary-100",
            TransactionStatus.Reversal => "Green-200",
            TransactionStatus.BenefitLoad => "Green-200",
            _ => throw new NotImplementedException()
        };

        return ResourcesHelper.GetValue<Color>(result, Colors.Transparent);
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return null!;
    }
}

public class NationTransactionAmountTextColorConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // The value is read through ToString and double.TryParse with the current culture, so both
        // a numeric string and a boxed number work; text that does not parse gives
        // Colors.Transparent.
        if (value == null
            || string.IsNullOrEmpty(value.ToString())
            || !double.TryParse(value?.ToString(), out var amount))
        {
            return Colors.Transparent;
        }

        // Only amounts above zero get Green-900: "12.5" is green, while "0" and "-3" both get
        // Primary-400.
        string result = amount > 0D ? "Green-900" : "Primary-400";

        return ResourcesHelper.GetValue<Color>(result, Colors.Transparent);
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return null!;
    }
}
