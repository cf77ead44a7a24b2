/*
 * Int-backed result status; Success is 0, so an unset value reads as Success.
 */
namespace Bradadex.Member.Mobile.Models;

public enum FamilyResultStatus : int
{
    Success,
    NoResponse,
    NotFound,
    Failed,
    Unknown,
    Forbidden,
}
