namespace Bradadex.Member.Mobile.Services.Authentication;

/// <summary>
/// Values shared by the sign-in code and the pages that watch B2C web flows.
/// </summary>
public static class AuthenticationConstants
{
    /// <summary>
    /// Outcome of an interactive, silent or biometric sign-in.
    /// </summary>
    public enum B2CAuthenticationResult
    {
        Success,
        Canceled,
        /// <summary>
        /// B2C answered with one of <see cref="MfaErrorCodes"/>; the app shows the MFA error page.
        /// </summary>
        MfaError,
        Failed
    }

    /// <summary>
    /// B2C error codes for a failed multi-factor step (retries used up for MFA or for a
    /// self-asserted step). Found in a redirect URL or in an MSAL error message.
    /// </summary>
    public static readonly string[] MfaErrorCodes = { "AADB2C90151", "AADB2C90157" };

    /// <summary>
    /// B2C error code for a member who closed the sign-in page.
    /// </summary>
    public const string UserCanceledErrorCode = "AADB2C90091";

    /// <summary>
    /// Navigation values telling the MFA error page which flow failed.
    /// </summary>
    public static class MFAErrorProcess
    {
        public const string SignInDetails = "SignInDetails";
    }
}
