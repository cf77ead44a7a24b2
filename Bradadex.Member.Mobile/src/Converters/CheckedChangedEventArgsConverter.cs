/*
 * Turns the arguments of a CheckedChanged event into the new checked state, so the bound consumer
 * gets a plain bool.
 */
using System;
using Microsoft.Maui.Controls;

namespace Bradadex.Member.Mobile.Converters
{
    public class CheckedChangedEventArgsConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value is CheckedChangedEventArgs args)
            {
                return args.Value;
            }

            // Any other input, null included, reads as unchecked.
            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
