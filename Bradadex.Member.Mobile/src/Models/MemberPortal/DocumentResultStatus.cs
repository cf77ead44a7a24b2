/*
 * Int-backed document result status; Success is 0 and so the default.
 */
namespace Bradadex.Member.Mobile.Models.MemberPortal;

public enum DocumentResultStatus : int
{
    Success,
    NoResponse,
    NotFound,
    Failed,
    Unknown,
    Forbidden,
}
