/*
 * Passes when the value differs from OtherValue by OtherValue's Equals; while OtherValue is null,
 * every value passes.
 */
using Bradadex.Member.Mobile.Models.Observables;

namespace Bradadex.Member.Mobile.Controls;

public class IsNotSameValueRule<T> : IValidationRule<T>
{
    public RuleType RuleType { get; set; }
    public LocalizedString? ValidationMessage { get; set; }
    public T OtherValue { get; set; }

    public bool Check(T value)
    {
        var other = OtherValue;
        if (other is null)
            return true;

        return !other.Equals(value);
    }
}
