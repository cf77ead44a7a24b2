/*
 * Reports whether biometric authentication is available, whether it is enabled, and which kind
 * applies.
 */
#nullable enable

namespace Bradadex.Member.Mobile.Services.Authentication.Biometrics;

public class BiometricStatus
{
    public bool IsAvailable { get; set; }
    public bool IsEnabled { get; set; }
    public AuthenticationType AuthenticationType { get; set; }
}
