/*
 * Maps an ExpenseType to the segment title, progress-bar color and text color shown for it. Each
 * converter has its own fallback for a non-ExpenseType value. Titles are LocalizedString objects
 * built from resource keys, and colors come from ResourcesHelper by key with Colors.Gray as the
 * second argument.
 */
using System.Globalization;
using Bradadex.Common.Extensions;
using Bradadex.Member.Mobile.Helpers;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;

namespace Bradadex.Member.Mobile.Converters;

public class ExpenseTypeSegmentTitleConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is not ExpenseType expenseType)
        {
            return LocalizedString.Empty;
        }

        // Only OTC, Grocery and Dental have titles; any other ExpenseType value throws
        // NotImplementedException instead of falling back.
        LocalizedString result = expenseType switch
        {
            ExpenseType.OTC => new LocalizedString("BenefitsAndCoverage_NationsPrepaidExpense_OTC"),
            ExpenseType.Grocery => new LocalizedString("BenefitsAndCoverage_NationsPrepaidExpense_Grocery"),
            ExpenseType.Dental => new LocalizedString("BenefitsAndCoverage_NationsPrepaidExpense_Dental"),
            _ => throw new NotImplementedException()
        };

        return result;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return null!;
    }
}

public class ExpenseTypeProgressBarColorConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is not ExpenseType expenseType)
        {
            return Colors.Transparent;
        }

        // Grocery gets Green-600 here, while the text color converter gives it Black-80; any value
        // beyond the three listed throws.
        Color result = expenseType switch
        {
            ExpenseType.OTC => ResourcesHelper.GetValue<Color>("DarkBlue-200", Colors.Gray),
            ExpenseType.Grocery => ResourcesHelper.GetValue<Color>("Green-600", Colors.Gray),
            ExpenseType.Dental => ResourcesHelper.GetValue<Color>("AlertWarning-600", Colors.Gray),
            _ => throw new NotImplementedException()
        };

        return result;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return null!;
    }
}

public class ExpenseTypeTextColorConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // Unlike the other two converters, a missing or non-ExpenseType value gets the same
        // Black-80 color as the default case, not an empty or transparent result.
        if (value is not ExpenseType expenseType)
        {
            return ResourcesHelper.GetValue<Color>("Black-80", Colors.Gray);
        }

        // Grocery and any unlisted value share Black-80, so this switch never throws.
        Color result = expenseType switch
        {
            ExpenseType.OTC => ResourcesHelper.GetValue<Color>("DarkBlue-200", Colors.Gray),
            ExpenseType.Dental => ResourcesHelper.GetValue<Color>("AlertWarning-600", Colors.Gray),
            _ => ResourcesHelper.GetValue<Color>("Black-80", Colors.Gray)
        };

        return result;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        return null!;
    }
}
