/*
 * Mode kept by each IValidationRule; Always is 0, the default value.
 */
namespace Bradadex.Member.Mobile.Controls;

public enum RuleType
{
    Always,
    OnAction
}
