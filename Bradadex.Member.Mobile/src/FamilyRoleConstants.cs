/*
 * The three family role names, each value equal to its member name.
 */
namespace Bradadex.Member.Mobile;


public static class FamilyRoleConstants
{
    public const string Subscriber = "Subscriber";
    public const string Spouse = "Spouse";
    public const string Dependent = "Dependent";
}
