/*
 * Extracts the readable body of a drug pricing rejection. The text comes from a raw string or from
 * the SettlementDescription of the first message in a collection.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Maui.Controls;
using Bradadex.Member.Mobile.Models;

namespace Bradadex.Member.Mobile.Converters
{
    /// <summary>
    ///     Converter for the body text of a drug pricing rejection message.
    /// </summary>
    public class RejectionMessageBodyConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
        {
            string? input = null;

            // Other input types, and an empty collection, leave input null, so the result is an
            // empty string.
            if(value is string)        
                input = (string)value;
            else if(value is ICollection<PriceADrugRejectionMessage> collection)
                input = collection.FirstOrDefault()?.SettlementDescription;

            if(string.IsNullOrEmpty(input)) return string.Empty;

            // With a colon, the text between the first and second colons is taken, cut at the
            // first "||" and trimmed. For example, "CODE: Refill too soon || 12" gives "Refill too
            // soon".
            if(input.Contains(':', StringComparison.InvariantCultureIgnoreCase)) return input.Split(':')[1].Split("||")[0].Trim();

            // Without a colon, only the part before the first "||" is kept, trimmed.
            return input.Split("||")[0].Trim();
        }

        public object ConvertBack(object? value, Type targetType, object? parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
