/*
 * Chooses the arrow image name for a claim summary row. The arrow is red for a claim that has a
 * cost, a non-blank provider name and is processed, and gray otherwise.
 */
using System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Bradadex.Member.Mobile.Models;

namespace Bradadex.Member.Mobile.Converters
{
	public class ClaimSummaryArrowImageConverter : IValueConverter
    {
        public object Convert(object? value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
        {
            if (value is ClaimSummary claimSummary)
            {
                // These conditions match ClaimSummaryArrowColorConverter. Changing one converter
                // without the other would pair a red image with a gray color, or the reverse.
                if (claimSummary.YourCost.HasValue &&
                    !string.IsNullOrWhiteSpace(claimSummary.ProviderName) &&
                    claimSummary.IsProcessed)
                {
                    return "right_arrow_red";
                }                
            }

            // Null or any value that is not a ClaimSummary falls through to the gray arrow.
            return "right_arrow_gray";
        }

        public object ConvertBack(object? value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
        {            
            return null;
        }
    }
}
