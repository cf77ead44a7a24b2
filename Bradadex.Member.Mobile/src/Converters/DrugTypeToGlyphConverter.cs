/*
 * Picks a font glyph character for a drug's delivery type: "G" for DrugType.Mail and "@" for every
 * other DrugType value.
 */
using System;
using Microsoft.Maui.Controls;
using Bradadex.Member.Mobile.Models;

namespace Bradadex.Member.Mobile.Converters
{
    public class DrugTypeToGlyphConverter : IValueConverter
    {
        public object Convert(object? value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
        {
            // Anything that is not a DrugType, null included, yields an empty string, so no glyph
            // is drawn.
            if (value is not DrugType)            
                return string.Empty;

            return  (DrugType)value == DrugType.Mail ? "G" : "@";
        }

        public object ConvertBack(object? value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
