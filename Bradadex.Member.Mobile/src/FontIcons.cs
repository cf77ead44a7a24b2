/*
 * Glyph strings for an icon font; most are private-use code points that show nothing meaningful in
 * another font, while a few are plain characters.
 */
namespace Bradadex.Member.Mobile;

public static class FontIcons
{
    public const string BiometricsFallback = "\ue978";
    public const string Cancel = "\ue93d";
    /// <summary>
    /// ClaimProcessed and SelectionIndicator hold the same character, so they draw the same glyph.
    /// </summary>
    public const string ClaimProcessed = "\ue94d";
    public const string FaceId = "\ue97a";
    public const string FingerPrint = "\ue979";
    public const string Inbox = "0";
    public const string Menu = "H";
    public const string SelectionIndicator = "\ue94d";
    public const string DownArrow = "\ue923";
    public const string UpArrow ="\ue92e";
    public const string RightArrow = "\ue947";
    public const string NoInternet = "W";
    public const string BulletPoint = "\ue909";
}
