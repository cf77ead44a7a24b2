/*
 * Gender choices with explicit numbers; 0, NoPreferences, is the enum's default value.
 */
namespace Bradadex.Member.Mobile;

public enum GenderType
{
    NoPreferences=0,
    Male=1,
    Female=2,
}
