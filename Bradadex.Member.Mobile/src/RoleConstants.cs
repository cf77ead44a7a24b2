/*
 * Single-letter role codes: M for Member and N for NonMember.
 */
namespace Bradadex.Member.Mobile;

public static class RoleConstants
{
    public const string Member = "M";
    public const string NonMember = "N";
}
