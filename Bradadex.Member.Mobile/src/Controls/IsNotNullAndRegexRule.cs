/*
 * Passes only non-null values whose text form matches Regex, ignoring case.
 */
using Bradadex.Member.Mobile.Models.Observables;

namespace Bradadex.Member.Mobile.Controls;

public class IsNotNullAndRegexRule<T> : IValidationRule<T>
{
    public RuleType RuleType { get; set; }
    public LocalizedString? ValidationMessage { get; set; }

    public string Regex { get; set; }

    public bool Check(T value)
    {
        // A null Regex becomes the empty pattern, which matches every non-null value.
        return value is not null && IsValidViaRegex(value, Regex ?? string.Empty);
    }

    private bool IsValidViaRegex(T s, string pattern)
    {
        var rg = new System.Text.RegularExpressions.Regex(pattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        // Match succeeds when the pattern occurs anywhere in the text, unless the pattern itself
        // is anchored.
        return rg.Match($"{s}").Success;
    }
}
