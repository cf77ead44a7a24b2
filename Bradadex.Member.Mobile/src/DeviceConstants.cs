/*
 * Two key names whose values equal their member names through nameof.
 */
namespace Bradadex.Member.Mobile;

public static class DeviceConstants
{
    public const string DeviceToken = nameof(DeviceToken);
    public const string InstallationId = nameof(InstallationId);
}
