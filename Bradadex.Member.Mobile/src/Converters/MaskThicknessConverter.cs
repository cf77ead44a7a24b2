/*
 * Keeps only the sides of a bound Thickness that a mask marks as non-zero and sets the rest to 0.
 * The mask comes from the converter parameter, either parsed from a string with
 * ThicknessTypeConverter or used directly when it is a Thickness. A non-Thickness value, or any
 * other parameter, passes the value through unchanged.
 */
using System;
using System.Globalization;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Converters;

namespace Bradadex.Member.Mobile.Converters;

/// <summary>
/// Provide a mask with the ConverterParameter, either as a Thickness or as a thickness string.
/// </summary>
public class MaskThicknessConverter : IValueConverter
{
    private static readonly ThicknessTypeConverter ThicknessConverter = new ThicknessTypeConverter();

    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is not Thickness thickness)
            return value;

        if (parameter is string p
            && ThicknessConverter.ConvertFromInvariantString(p) is Thickness mask)
            return MaskThickness(thickness, mask);

        if (parameter is Thickness mask2)
            return MaskThickness(thickness, mask2);

        return value;
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        throw new InvalidOperationException();
    }

    static Thickness MaskThickness(Thickness thickness, Thickness mask)
    {
        // Mask sides act only as on/off flags: bound (8,4,8,4) with mask "1,0,1,0" gives
        // (8,0,8,0), and a mask side of 5 keeps that side just as 1 does.
        return new Thickness(
            left: mask.Left != 0 ? thickness.Left : 0,
            top: mask.Top != 0 ? thickness.Top : 0,
            right: mask.Right != 0 ? thickness.Right : 0,
            bottom: mask.Bottom != 0 ? thickness.Bottom : 0);
    }
}
