/*
 * Chooses the singular or the plural localized "per month" suffix for a months-supply count.
 */
using System;
using Microsoft.Maui.Controls;
using Bradadex.Member.Mobile.Models.Observables;

namespace Bradadex.Member.Mobile.Converters
{
    public class MonthsSupplyToTextConverter : IValueConverter
    {
        /// <summary>
        /// Both LocalizedString fields are static: they are created once and shared by every
        /// converter instance. Their Value is read again on each conversion.
        /// </summary>
        private static readonly LocalizedString PerMonth = new LocalizedString("Common_PerMonth");
        private static readonly LocalizedString PerMonths = new LocalizedString("Common_PerMonths");

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Only a boxed int equal to 1 picks the singular text. Values 0 and 3, a long 1 and
            // null all pick the plural.
            return value is int and 1 ? PerMonth.Value : PerMonths.Value;
        }

        public object ConvertBack(object? value, Type targetType, object? parameter, System.Globalization.CultureInfo culture) 
        { 
            throw new NotImplementedException(); 
        }
    }
}
