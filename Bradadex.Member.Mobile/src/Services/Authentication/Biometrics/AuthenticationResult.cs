/*
 * Reports a biometric outcome; Authenticated is derived from Status and is true only for
 * Succeeded.
 */
#nullable enable

namespace Bradadex.Member.Mobile.Services.Authentication.Biometrics;

public class AuthenticationResult
{
    public bool Authenticated => Status == AuthenticationResultStatus.Succeeded;

    public AuthenticationResultStatus Status { get; set; }

    public string ErrorMessage { get; set; } = string.Empty;
}
