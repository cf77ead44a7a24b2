using Bradadex.Member.Mobile.Models.Observables;

namespace Bradadex.Member.Mobile.Controls;

/// <summary>
/// Null and blank input pass, leaving required checks to another rule; a non-string value always
/// fails. A leading zero is rejected unless a dot follows, so "0.5" passes but "05" fails.
/// </summary>
public class IsAmountGreaterThanZeroRule<T> : IValidationRule<T>
{
    public RuleType RuleType { get; set; }
    public LocalizedString ValidationMessage { get; set; }
    public double? MinAmount { get; set; }

    public bool Check(T value)
    {
        if (value == null)
            return true;

        if (value is not string stringValue)
            return false;

        if (string.IsNullOrWhiteSpace(stringValue))
            return true;

        // Check for leading zeros with non-decimal digits (e.g., "01", "007")
        // But allow values with decimals like "0.6", "0.50"
        if (stringValue.Length > 1 && stringValue[0] == '0' && stringValue[1] != '.')
            return false;

        // Parse as double to handle decimals correctly
        if (double.TryParse(stringValue, out var amount))
            return amount >= MinAmount;

        return false;
    }
}
