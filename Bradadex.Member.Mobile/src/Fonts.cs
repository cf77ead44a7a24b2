/*
 * Font family names, one per weight or style, which are used exactly as given to select a font.
 * Each value equals its member name except BradadexBradenoIcons, whose value begins with capital
 * letters.
 */
namespace Bradadex.Member.Mobile;

public static class Fonts
{
    public const string BradadexBradenoIcons = "BRADADEXBradenoIcons";
    public const string PortadaBold = "PortadaBold";
    public const string PortadaoRegular = "PortadaoRegular";
    public const string PortadaSemiBold = "PortadaSemiBold";
    public const string SourceSansProBold = "SourceSansProBold";
    public const string SourceSansProItalic = "SourceSansProItalic";
    public const string SourceSansProBoldItalic = "SourceSansProBoldItalic";
    public const string SourceSansProLight = "SourceSansProLight";
    public const string SourceSansProRegular = "SourceSansProRegular";
    public const string SourceSansProSemiBold = "SourceSansProSemiBold";
    public const string SourceSansProRedUnderline = "SourceSansProRedUnderline";
}
