/*
 * Maps a claim type name to its icon image name, one way only; ConvertBack returns null.
 */
using System;
using Microsoft.Maui.Controls;

namespace Bradadex.Member.Mobile.Converters
{
    public class ClaimTypeIconConverter : IValueConverter
    {
        public object Convert(object? value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
        {
            // The exact type check rejects every non-string value, and blank strings are also
            // rejected. Both cases yield null.
            if(value == null || value.GetType() != typeof(string) || string.IsNullOrWhiteSpace((string)value))
                return null;

            // Matching is exact and case-sensitive, so "dental" or "Dental " returns null rather
            // than "dental_claim".
            return
                (string)value switch
                {
                    "Dental"    => "dental_claim",
                    "Facility"  => "facility_claim",
                    "Medical"   => "medical_claim",
                    "Pharmacy"  => "pharmacy_claim",
                    _ => null
                };            
        }

        public object ConvertBack(object? value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
        {            
            return null;
        }
    }
}
