namespace Bradadex.Member.Mobile.Controls;

/// <summary>
/// Glyphs (code points) of the Material Symbols Outlined Rounded font used by MaterialIcon.
/// </summary>
public static class MaterialOutlinedRounded
{
    public const string Chevron_right = "\ue5cc";
    public const string Info = "\ue88e";
    public const string Warning = "\ue002";
}
