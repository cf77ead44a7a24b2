/*
 * Holds the device push token and installation ID, and registers the device.
 */
namespace Bradadex.Member.Mobile.Services.PushNotification;

public interface IPushNotificationService
{
    string? Token { get; set; }
    string? InstallationId { get; set; }
    Task<bool> RegisterDeviceAsync();
}
