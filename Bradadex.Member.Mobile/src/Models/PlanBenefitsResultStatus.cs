/*
 * Plan benefits result status; Success is 0, so an unset value reads Success.
 */
namespace Bradadex.Member.Mobile.Models;

public enum PlanBenefitsResultStatus
{
    Success,
    NoResponse,
    NotFound,
    Failed,
    Unknown,
    Forbidden,
}
