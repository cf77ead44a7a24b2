/*
 * Vendor names as display text; two entries equal members of BHVendorConstants.
 */
namespace Bradadex.Member.Mobile;

public static class LFVendorConstants
{
    public const string Amwell = "Amwell";
    public const string CorporateLactationServices = "Corporate Lactation Services";
    public const string Mae = "Mae";
}
