using Bradadex.Member.Mobile.Models.Observables;
using System.Globalization;

namespace Bradadex.Member.Mobile.Controls;

/// <summary>
/// Validation rule that checks if a date is not older than a specified minimum date
/// </summary>
public class IsDateNotOlderThanRule<T> : IValidationRule<T>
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
    /// Gets or sets the minimum allowed date
    /// </summary>
    public DateTime? MinDate { get; set; }

    /// <summary>
    /// Checks if the value (expected to be a date string) is not before the minimum date
    /// </summary>
    /// <param name="value">The value to validate (expected to be a date string in MM/dd/yyyy format)</param>
    /// <returns>True if the date is not before MinDate, false otherwise</returns>
    public bool Check(T value)
    {
        // If no MinDate is set, validation passes
        if (MinDate == null)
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
        // MinDate was checked above, so this null branch is not reached in practice.
        var minDateOnly = MinDate?.Date;

        // Handle nullable comparison
        if (minDateOnly == null)
            return false;

        // The bound is inclusive: with MinDate 01/05/2020 09:30, an input of "01/05/2020" passes
        // because both sides are truncated to midnight.
        return inputDateOnly >= minDateOnly.Value;
    }
}
