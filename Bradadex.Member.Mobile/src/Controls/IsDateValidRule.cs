using Bradadex.Member.Mobile.Models.Observables;
using System.Globalization;

namespace Bradadex.Member.Mobile.Controls;

/// <summary>
/// Validation rule that checks if a date string is a valid date
/// </summary>
public class IsDateValidRule<T> : IValidationRule<T>
{
    /// <summary>
    /// Gets or sets the validation message to display
    /// </summary>
    public LocalizedString? ValidationMessage { get; set; }

    /// <summary>
    /// Gets or sets the rule type for this validation rule
    /// </summary>
    public RuleType RuleType { get; set; } = RuleType.OnAction;

    /// <summary>
    /// Checks if the value is a valid date string
    /// </summary>
    /// <param name="value">The value to validate (expected to be a date string)</param>
    /// <returns>True if the value is a valid date, false otherwise</returns>
    public bool Check(T value)
    {
        // A non-string T becomes null and passes, so this rule only rejects strings.
        var dateString = value as string;

        // Empty dates are considered valid (use IsNotNullOrEmptyRule for required validation)
        if (dateString == null || string.IsNullOrWhiteSpace(dateString))
            return true;

        // The exact format needs two-digit month and day with a four-digit year, so "1/5/2024"
        // fails and "01/05/2024" passes.
        return DateTime.TryParseExact(dateString, "MM/dd/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out _);
    }
}
