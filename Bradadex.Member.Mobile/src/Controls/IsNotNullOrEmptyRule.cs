/*
 * Passes only a string with at least one non-whitespace character; any non-string value, null
 * included, fails.
 */
using Bradadex.Member.Mobile.Models.Observables;

namespace Bradadex.Member.Mobile.Controls;

public class IsNotNullOrEmptyRule<T> : IValidationRule<T>
{
    public RuleType RuleType { get; set; }
    public LocalizedString? ValidationMessage { get; set; }

    public bool Check(T value)
    {
        return value is string str && !string.IsNullOrWhiteSpace(str);
    }
}
