/*
 * Holds shared string constants in nested static classes; the API group carries the full text of
 * the invalid-subscription-key access-denied message.
 */
namespace Bradadex.Member.Mobile.Common.ConstantsOnly
{
    public static class Constants
    {
        public static class ApiConstants
        {
            public const string InvalidSubscriptionKeyMessage = "Access denied due to invalid subscription key. " +
                                                                "Make sure to provide a valid key for an active subscription.";
        }
    }
}
