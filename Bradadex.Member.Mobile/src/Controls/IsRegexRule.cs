/*
 * Passes a value when its text form matches Regex, ignoring case; an empty string passes without
 * matching, while whitespace is still tested.
 */
using Bradadex.Member.Mobile.Models.Observables;

namespace Bradadex.Member.Mobile.Controls;

public class IsRegexRule<T> : IValidationRule<T>
{
    public RuleType RuleType { get; set; }
    public LocalizedString? ValidationMessage { get; set; }

    public string Regex { get; set; }

    public bool Check(T value)
    {
        if (value is string str && string.IsNullOrEmpty(str))
            return true;

        // A null Regex becomes the empty pattern, which matches every text, and a null value
        // formats as an empty string.
        return IsValidViaRegex(value, Regex ?? string.Empty);
    }

    private bool IsValidViaRegex(T s, string pattern)
    {
        var rg = new System.Text.RegularExpressions.Regex(pattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase);
        return rg.Match($"{s}").Success;
    }
}
