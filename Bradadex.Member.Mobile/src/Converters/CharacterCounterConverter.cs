/*
 * Formats a "typed/maximum" character counter from two bound values: the text first and an
 * optional maximum length second.
 */
using System;
using Microsoft.Maui.Controls;

namespace Bradadex.Member.Mobile.Converters
{
    public class CharacterCounterConverter : IMultiValueConverter
    {
        public object Convert(object?[]? values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Fewer than two bound values gives null rather than a counter.
            if (values == null || values.Length < 2)
                return null;

            // The maximum defaults to 3500 when the second value is null. Otherwise
            // Convert.ToDecimal converts it, and that call throws on a value it can't convert.
            decimal max = new(3500);

            if(values[1] != null)
                max = System.Convert.ToDecimal(values[1]);

            // A non-string or empty first value counts as zero, e.g. "0/3500". Text "hello" with a
            // maximum of 200 gives "5/200".
            if (values[0] is not string || string.IsNullOrEmpty(values[0] as string))            
                return $"0/{max}";

            int currentLen = ((string)values[0]).Length;
            return $"{currentLen}/{max}";
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
