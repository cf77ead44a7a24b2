/*
 * Null is 0, so an EligibilityStatus that was never set reads as Null.
 */
namespace Bradadex.Member.Mobile.Models;

public enum EligibilityStatus
{
    Null,
    Active,
    Termed,
    FutureEffective
}
