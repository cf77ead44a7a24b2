/*
 * Builds the days-supply and quantity caption for a DrugPrice from two localized labels.
 */
using System;
using Microsoft.Maui.Controls;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;

namespace Bradadex.Member.Mobile.Converters
{
    public class PriceADrugQuantityConverter : IValueConverter
    {
        /// <summary>
        /// These static labels are shared across instances, and their current text is read at each
        /// conversion.
        /// </summary>
        private static readonly LocalizedString DaysSupply = new("DrugCostPharmacySearch_DaysSupply");
        private static readonly LocalizedString Quantity = new("DrugCostPharmacySearch_Quantity");

        public object Convert(object? value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
        {
            // Any input that is not a DrugPrice yields an empty caption.
            if (value is not DrugPrice drugPrice)
                return string.Empty;

            // For DaysSupply 30 and TotalQuantity 60, the text is 30, the days-supply label, "(",
            // the quantity label, an em dash, 60 and ")". No spaces are added, so any spacing must
            // come from the localized strings.
            return $"{drugPrice.DaysSupply}{DaysSupply.Value}({Quantity.Value}—{drugPrice.TotalQuantity})";
        }

        public object ConvertBack(object? value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
