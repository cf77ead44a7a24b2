/*
 * Separator strings: three dashes, a period and a pipe.
 */
namespace Bradadex.Member.Mobile;

public static class SeparatorConstants
{
    public const string TripleDash = "---";
    public const string Period = ".";
    public const string Pipe = "|";
}
