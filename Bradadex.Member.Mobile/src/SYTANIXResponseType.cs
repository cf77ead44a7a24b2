/*
 * Response kinds; ERROR is 0, so an unset value reads as ERROR.
 */
namespace Bradadex.Member.Mobile;

public enum SYTANIXResponseType
{
    ERROR,
    SUCCESS,
}
