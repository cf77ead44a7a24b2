/*
 * Picks the arrow color for a claim summary row from app resources. It uses "Primary" for a
 * complete claim and "Gray-400" for anything else.
 */
using System;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Bradadex.Member.Mobile.Helpers;
using Bradadex.Member.Mobile.Models;

namespace Bradadex.Member.Mobile.Converters
{
    public class ClaimSummaryArrowColorConverter : IValueConverter
    {
        public object Convert(object? value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
        {
            if (value is ClaimSummary claimSummary)
            {
                // A claim counts as complete only when all three tests pass: it has a cost value,
                // a non-blank provider name and is processed. ClaimSummaryArrowImageConverter uses
                // the same three tests, so the arrow's color and image agree.
                if (claimSummary.YourCost.HasValue &&
                    !string.IsNullOrWhiteSpace(claimSummary.ProviderName) &&
                    claimSummary.IsProcessed)
                {
                    return ResourcesHelper.GetValue("Primary", Colors.Red);
                }
            }

            // Null or any value that is not a ClaimSummary takes the gray path.
            return ResourcesHelper.GetValue("Gray-400", Colors.Gray);
        }

        public object ConvertBack(object? value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
        {
            return null;
        }
    }
}
