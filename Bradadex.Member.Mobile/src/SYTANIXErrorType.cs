/*
 * Error kinds in upper snake case; SYTANIX_EXCEPTION is 0, so NULL is not the default.
 */
namespace Bradadex.Member.Mobile;

public enum SYTANIXErrorType
{
    SYTANIX_EXCEPTION,
    USER_EXCEPTION,
    INACTIVITY_TIME_OUT,
    CLOSE_BUTTON,
    NULL,
}
