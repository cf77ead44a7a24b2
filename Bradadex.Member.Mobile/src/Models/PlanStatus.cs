/*
 * Plan states; Active is 0, so Unknown (3) is not the default.
 */
namespace Bradadex.Member.Mobile.Models;

public enum PlanStatus
{
	Active,
	Termed,
    FutureEffective,
    Unknown
}
