/*
 * Defines three access code strings, all in upper case, so any case-sensitive comparison must use
 * them unchanged.
 */
namespace Bradadex.Member.Mobile;

public static class AccessCodeConstants
{
    public const string JalneTor = "GF";
    public const string Medicaid = "MEDICAID";
    public const string Medicare = "MEDICARE";
}
