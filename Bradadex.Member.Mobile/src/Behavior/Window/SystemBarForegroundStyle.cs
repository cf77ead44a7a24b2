namespace Bradadex.Member.Mobile.Behavior.Window;

/// <summary>
/// The appearance of text and symbols on status bar and
/// navigation bar, specified by SystemBarAppearance.
/// </summary>
public enum SystemBarForegroundStyle
{
    /// <summary>
    /// Use light (mostly white) text and symbol colors
    /// </summary>
    Light,
    /// <summary>
    /// Use dark (mostly black) text and symbol colors
    /// </summary>
    Dark
}
