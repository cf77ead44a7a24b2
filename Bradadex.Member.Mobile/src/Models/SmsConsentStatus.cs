/*
 * Six consent states; Unknown is 0 and so the default value.
 */
namespace Bradadex.Member.Mobile.Models;

public enum SmsConsentStatus
{
    Unknown,
    NotInitiated,
    OptedIn,
    OptedOut,
    OptedOutCarrier,
    OptedOutMember
}
