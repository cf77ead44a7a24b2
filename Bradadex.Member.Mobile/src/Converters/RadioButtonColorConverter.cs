/*
 * Picks a radio button's brush from whether it is enabled (the bound value) and whether it is
 * selected (the converter parameter).
 */
using Bradadex.Member.Mobile.Helpers;

namespace Bradadex.Member.Mobile.Converters;

public class RadioButtonColorConverter : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        var colorKey = "Transparent";

        if (value is bool isEnabled)
        {
            // Both inputs must be real bools; a string such as "True" passed as the parameter does
            // not match and leaves the brush transparent.
            if (parameter is bool isSelected)
            {
                // Disabled wins over selection: a disabled button is gray whether or not it is
                // selected.
                if (!isEnabled)
                {
                    colorKey = "Gray-500";
                }
                else if (isSelected)
                {
                    colorKey = "Black";
                }
                else
                {
                    colorKey = "Primary";
                }
            }
        }

        return new SolidColorBrush(ResourcesHelper.GetValue(colorKey, Colors.Transparent));
    }

    public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
    {
        throw new NotSupportedException();
    }
}
