/*
 * Holds help messages for biometric feedback cases, each defaulting to an empty string so none is
 * null.
 */
#nullable enable

namespace Bradadex.Member.Mobile.Services.Authentication.Biometrics;

public class AuthenticationHelpTexts
{
    public string MovedTooFast { get; set; } = string.Empty;

    public string MovedTooSlow { get; set; } = string.Empty;

    public string Partial { get; set; } = string.Empty;

    public string Insufficient { get; set; } = string.Empty;

    public string Dirty { get; set; } = string.Empty;
}
