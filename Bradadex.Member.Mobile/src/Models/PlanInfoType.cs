/*
 * Unknown is 0, so an unset PlanInfoType reads as Unknown.
 */
namespace Bradadex.Member.Mobile.Models;

public enum PlanInfoType
{
    Unknown,
    Email,
    Mail
}
