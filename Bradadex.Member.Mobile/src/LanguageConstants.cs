/*
 * Link action kinds; Unknown is 0 and therefore the enum's default value.
 */
namespace Bradadex.Member.Mobile;
public static class LanguageConstants
{
    public enum LinkActionType
    {
        Unknown,
        Marketplace,
        LDSS,
        DSNP,
        Termed
    }
}
