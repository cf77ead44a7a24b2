/*
 * Combines several bound Thickness values into one in which each side is the smallest found for
 * that side, ignoring entries that are not Thickness.
 */
using System;
using System.Linq;
using Microsoft.Maui.Controls;

namespace Bradadex.Member.Mobile.Converters
{
    public class MinThicknessMultiConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // Seeding with the first Thickness rather than Zero keeps positive sides above 0 and
            // lets negative sides count; with no Thickness the result is Zero. For (4,8,4,8) and
            // (2,10,6,0) the result is (2,8,4,0).
            var thickness = values.OfType<Thickness>().DefaultIfEmpty(Thickness.Zero).First();

            foreach (var value in values)
            {
                if (value is Thickness th)
                {
                    if (th.Left < thickness.Left)
                        thickness.Left = th.Left;

                    if (th.Top < thickness.Top)
                        thickness.Top = th.Top;

                    if (th.Right < thickness.Right)
                        thickness.Right = th.Right;

                    if (th.Bottom < thickness.Bottom)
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
