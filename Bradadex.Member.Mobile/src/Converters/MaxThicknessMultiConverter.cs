/*
 * Combines several bound Thickness values into one in which each side is the largest found for
 * that side; entries that are not Thickness are ignored.
 */
using System;
using Microsoft.Maui.Controls;

namespace Bradadex.Member.Mobile.Converters
{
    public class MaxThicknessMultiConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Starting from Thickness.Zero means no side drops below 0, and an array with no
            // Thickness gives Zero. For (4,0,4,0) and (0,8,0,8) the result is (4,8,4,8).
            var thickness = Thickness.Zero;

            foreach (var value in values)
            {
                if (value is Thickness th)
                {
                    if (th.Left > thickness.Left)
                        thickness.Left = th.Left;

                    if (th.Top > thickness.Top)
                        thickness.Top = th.Top;

                    if (th.Right > thickness.Right)
                        thickness.Right = th.Right;

                    if (th.Bottom > thickness.Bottom)
                        thickness.Bottom = th.Bottom;
                }
            }

            return thickness;
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
