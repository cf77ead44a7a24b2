/*
 * Truncates a numeric string to at most two digits after the first dot, working on the text
 * instead of parsing a number.
 */
using System;

namespace Bradadex.Member.Mobile.Helpers;
public static class NumberHelper
{
    public static string TruncateToTwoDecimals(string input)
    {
        if (string.IsNullOrEmpty(input))
        {
            return string.Empty;
        }

        int dotIndex = input.IndexOf('.', StringComparison.Ordinal);

        if (dotIndex < 0)
        {
            return input;
        }

        string integerPart = input.Substring(0, dotIndex);
        string decimalPart = input.Substring(dotIndex + 1, input.Length - (dotIndex + 1));

        // Extra digits are dropped without rounding: "3.14159" becomes "3.14", "5.7" keeps its one
        // digit, and "3." stays "3.".
        if (decimalPart.Length > 2)
        {
            decimalPart = decimalPart.Substring(0, 2);
        }

        return integerPart + "." + decimalPart;
    }
}
