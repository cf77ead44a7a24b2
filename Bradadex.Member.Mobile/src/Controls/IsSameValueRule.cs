/*
 * Passes only when Other's current Value equals the checked value; a missing Other or a null
 * Other.Value fails.
 */
using Bradadex.Member.Mobile.Models.Observables;

namespace Bradadex.Member.Mobile.Controls;

public class IsSameValueRule<T> : IValidationRule<T>
{
    public RuleType RuleType { get; set; }
    public LocalizedString? ValidationMessage { get; set; }
    public ValidatableObject<string>? Other { get; set; }

    public bool Check(T value) => Other?.Value?.Equals(value) ?? false;
}
