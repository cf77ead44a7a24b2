/*
 * Message status names written as literals; each value equals its member name.
 */
namespace Bradadex.Member.Mobile;

public static class MessageStatus
{
    public const string ResponseTime = "ResponseTime";
    public const string InactiveThread = "InactiveThread";
    public const string DependentAge = "DependentAge";
    public const string ThreadExpiring = "ThreadExpiring";
}
