/*
 * Returns true only when the bound value is TransactionStatus.Reversal; every other status, null
 * or any other type gives false.
 */
using System.Globalization;
using Bradadex.Member.Mobile.Models;

namespace Bradadex.Member.Mobile.Converters;

public class NationTransactionStatusToShowIconConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return value is TransactionStatus transactionStatus && transactionStatus == TransactionStatus.Reversal;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return null!;
    }
}
