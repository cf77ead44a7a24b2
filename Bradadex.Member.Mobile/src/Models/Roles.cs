namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// User groups as Family.DetermineUserGroup names them; Tpa is its fallback (a single space).
/// </summary>
public static class Roles
{
    public const string Tpa = " ";
}
