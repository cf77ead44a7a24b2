/*
 * A generic validation rule: when it runs, a localized message, and a check on a value.
 */
using Bradadex.Member.Mobile.Models.Observables;

namespace Bradadex.Member.Mobile.Controls;

public interface IValidationRule<T>
{
    RuleType RuleType { get; set; }

    LocalizedString ValidationMessage { get; set; }

    bool Check(T value);
}
