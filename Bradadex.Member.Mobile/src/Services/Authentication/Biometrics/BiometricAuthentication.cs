#nullable enable

namespace Bradadex.Member.Mobile.Services.Authentication.Biometrics;

/// <summary>
/// Biometrics where the device has no biometric hardware (the build without a platform): never
/// available, so every prompt ends as NotAvailable.
/// </summary>
public class BiometricAuthentication : IBiometricAuthentication
{
    public Task<Availability> GetAvailabilityAsync(AuthenticationStrength strength = AuthenticationStrength.Strong)
        => Task.FromResult(Availability.NoSensor);

    public Task<AuthenticationResult> AuthenticateAsync(AuthenticationRequest request, CancellationToken cancellationToken = default)
        => Task.FromResult(new AuthenticationResult
        {
            Status = AuthenticationResultStatus.NotAvailable,
            ErrorMessage = "No biometric sensor on this device."
        });

    public Task<AuthenticationType> GetAuthenticationTypeAsync()
        => Task.FromResult(AuthenticationType.None);
}
