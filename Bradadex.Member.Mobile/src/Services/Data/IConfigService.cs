/*
 * Loads remote configuration, then reads typed settings by name and feature flags as booleans.
 */
namespace Bradadex.Member.Mobile.Services.Data;

public interface IConfigService
{
    Task<string> GetVersionAsync();
    Task<bool> LoadConfigurationAsync(CancellationToken cancellationToken = default);
    T GetSettingValue<T>(string name);
    bool GetFeatureValue(string flagName);
}
