/*
 * Opens either the app's own settings page or the device settings.
 */
namespace Bradadex.Member.Mobile.Services;

public interface ISettingsService
{
    void OpenAppSettings();
    void OpenDeviceSettings();
}
