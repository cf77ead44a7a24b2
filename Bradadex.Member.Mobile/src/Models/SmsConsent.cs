/*
 * Pairs an optional consent status with when it last changed; both may be null.
 */
namespace Bradadex.Member.Mobile.Models;

public class SmsConsent
{
    public SmsConsentStatus? SmsConsentStatus { get; set; }
    public DateTimeOffset? SmsConsentStatusLastUpdated { get; set; }
}
