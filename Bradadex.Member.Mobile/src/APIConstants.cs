/*
 * Holds two fixed API-related strings that are used exactly as written.
 */
namespace Bradadex.Member.Mobile;

public static class APIConstants
{
    public const string CareMark = "CAREMARK";
    public const string ProviderNameStrippingRegex = "Not available";
}
