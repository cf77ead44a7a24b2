/*
 * Holds the kickout keys for the API error page, the MFA failure messages and the no-network error
 * as public string constants whose values equal their identifiers.
 */
namespace Bradadex.Member.Mobile.Resources.Strings.Kickout
{
    public static class KickoutResourcesKeys
    {
        /// <summary>
        /// The API error message is stored as three numbered line keys, MessageLine1Text to
        /// MessageLine3Text.
        /// </summary>
        public const string Kickout_ApiErrorPage_MessageLine1Text = "Kickout_ApiErrorPage_MessageLine1Text";
        public const string Kickout_ApiErrorPage_MessageLine2Text = "Kickout_ApiErrorPage_MessageLine2Text";
        public const string Kickout_ApiErrorPage_MessageLine3Text = "Kickout_ApiErrorPage_MessageLine3Text";
        public const string Kickout_MFAAuthenticationFailed = "Kickout_MFAAuthenticationFailed";
        public const string Kickout_MFAPleaseRetry2FA = "Kickout_MFAPleaseRetry2FA";
        public const string Kickout_MFASignInAndTryAgain = "Kickout_MFASignInAndTryAgain";
        public const string Kickout_MFAWeEncounteredAnIssue = "Kickout_MFAWeEncounteredAnIssue";
        /// <summary>
        /// The no-network keys are one Title key and four message line keys. The title uses
        /// NoNetworkError_ with an underscore, while the lines use NoNetworkErrorMessageLine
        /// without one.
        /// </summary>
        public const string Kickout_NoNetworkError_Title = "Kickout_NoNetworkError_Title";
        public const string Kickout_NoNetworkErrorMessageLine1 = "Kickout_NoNetworkErrorMessageLine1";
        public const string Kickout_NoNetworkErrorMessageLine2 = "Kickout_NoNetworkErrorMessageLine2";
        public const string Kickout_NoNetworkErrorMessageLine3 = "Kickout_NoNetworkErrorMessageLine3";
        public const string Kickout_NoNetworkErrorMessageLine4 = "Kickout_NoNetworkErrorMessageLine4";
    }
}
