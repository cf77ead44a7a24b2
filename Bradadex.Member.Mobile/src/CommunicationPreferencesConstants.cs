/*
 * A text short code and the keyword sent to it to opt in.
 */
namespace Bradadex.Member.Mobile;

public static class CommunicationPreferencesConstants
{
    public const string TXTMVPSmsNumber = "555000";
    public const string TXTMVPOptInMessage = "START";
}
