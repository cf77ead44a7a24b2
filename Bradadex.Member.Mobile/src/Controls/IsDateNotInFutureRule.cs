using Bradadex.Member.Mobile.Models.Observables;
using System.Globalization;

namespace Bradadex.Member.Mobile.Controls;

/// <summary>
/// Validation rule that checks if a date is not in the future (maximum date validation)
/// </summary>
public class IsDateNotInFutureRule<T> : IValidationRule<T>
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
    /// Gets or sets the maximum allowed date
    /// </summary>
    public DateTime? MaxDate { get; set; }

    /// <summary>
    /// Checks if the value (expected to be a date string) is not after the maximum date
    /// </summary>
    /// <param name="value">The value to validate (expected to be a date string in MM/dd/yyyy format)</param>
    /// <returns>True if the date is not after MaxDate, false otherwise</returns>
    public bool Check(T value)
    {
        // If no MaxDate is set, validation passes
        if (MaxDate == null)
            return true;

        // A non-string T becomes null here and is treated as empty, so it passes.
        var dateString = value as string;

        // Empty dates are considered valid (use IsNotNullOrEmptyRule for required validation)
        if (dateString == null || string.IsNullOrWhiteSpace(dateString))
            return true;

        // Try to parse the date string
        if (!DateTime.TryParseExact(dateString, "MM/dd/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out var inputDate))
            return true; // If date parsing fails, let IsDateValidRule handle the error

        // Compare dates (ignore time component)
        var inputDateOnly = inputDate.Date;
        // MaxDate was checked above, so this null branch is not reached in practice.
        var maxDateOnly = MaxDate?.Date;

        // Handle nullable comparison
        if (maxDateOnly == null)
            return false;

        // The bound is inclusive: with MaxDate 03/10/2024 14:00, an input of "03/10/2024" passes
        // because both sides are truncated to midnight.
        return inputDateOnly <= maxDateOnly.Value;
    }
}
