/*
 * Multiplies the bound Thickness values side by side, ignoring entries that are not Thickness.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Maui.Controls;

namespace Bradadex.Member.Mobile.Converters
{
    public class MultiplyThicknessMultiValueConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            var thicknesses = values.OfType<Thickness>();

            // With no Thickness the result is Binding.DoNothing, which leaves the target property
            // at its current value; a single Thickness is returned as is.
            return thicknesses.Count() switch
            {
                0 => Binding.DoNothing,
                1 => thicknesses.FirstOrDefault(),
                _ => Multiply(thicknesses),
            };
        }

        static Thickness Multiply(IEnumerable<Thickness> thicknesses)
        {
            // The product starts at 1 on every side, so (2,1,2,1) times (8,8,8,8) gives
            // (16,8,16,8), and a 0 side in any input makes that side 0.
            var result = new Thickness(1);

            foreach (var thickness in thicknesses)
            {
                result.Left *= thickness.Left;
                result.Top *= thickness.Top;
                result.Right *= thickness.Right;
                result.Bottom *= thickness.Bottom;
            }

            return result;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
