/*
 * Three reminder audience labels; Subscriber has the same text as PaymentOutletTypes.Subscriber.
 */
namespace Bradadex.Member.Mobile;

public static class RemindersConstants
{
    public const string Subscriber = "Subscriber";
    public const string SubscriberAndDependents = "Subscriber and Dependents";
    public const string Family = "Family";
}
