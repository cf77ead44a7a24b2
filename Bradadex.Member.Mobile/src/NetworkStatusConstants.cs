/*
 * Two network status strings, spelled with capitals and hyphens exactly as written.
 */
namespace Bradadex.Member.Mobile;

public static class NetworkStatusConstants
{
    public const string InNetwork = "In-Network";
    public const string OutOfNetwork = "Out-of-Network";
}
