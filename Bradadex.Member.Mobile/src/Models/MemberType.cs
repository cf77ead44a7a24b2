/*
 * SubscriberOnly is set to None (0); Dependent is 1 and SubscriberWithDependents is 2.
 */
namespace Bradadex.Member.Mobile.Models;

public enum MemberType
{
    None,
    SubscriberOnly = None,
    Dependent,
    SubscriberWithDependents
}
