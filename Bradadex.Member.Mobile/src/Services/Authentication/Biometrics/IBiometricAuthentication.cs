/*
 * Defines the biometric sign-in contract: a check of whether biometrics are available at a chosen
 * strength, an authentication call that takes a request and a cancellation token, and a query for
 * the sensor type. Enums describe each kind of outcome.
 */
namespace Bradadex.Member.Mobile.Services.Authentication.Biometrics;

public enum AuthenticationResultStatus
{
    Unknown,
    Succeeded,
    FallbackRequested,
    Failed,
    Canceled,
    TooManyAttempts,
    UnknownError,
    NotAvailable,
    Denied
}

public enum AuthenticationStrength
{
    Strong,
    Weak,
    Any
}

public enum AuthenticationType
{
    None,
    Fingerprint,
    Face,
    Unspecified
}

public enum Availability
{
    Available,
    NoImplementation,
    NoApi,
    NoPermission,
    NoSensor,
    NoBiometric,
    NoFallback,
    Unknown,
    Denied
}

public interface IBiometricAuthentication
{
    /// <summary>
    /// When the caller passes no strength, the check uses Strong.
    /// </summary>
    Task<Availability> GetAvailabilityAsync(AuthenticationStrength strength = AuthenticationStrength.Strong);
    Task<AuthenticationResult> AuthenticateAsync(AuthenticationRequest request, CancellationToken cancellationToken = default);
    Task<AuthenticationType> GetAuthenticationTypeAsync();
}
