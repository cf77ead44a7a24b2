namespace Bradadex.Mobile.Data;

/// <summary>
/// Client of the version API: whether the app is available and whether the running version must
/// be updated.
/// </summary>
public interface IVersionApiClient
{
    /// <summary>
    /// Whether the app is available, and the message to show when it is not.
    /// </summary>
    Task<AppAvailability> GetAppAvailabilityAsync();

    /// <summary>
    /// Whether the running version must be updated before the app can be used. The flags come as
    /// "True"/"False" strings; unknown previous or first-install values as empty strings.
    /// </summary>
    Task<AppVersionCheck> CriticalUpdateNecessaryAsync(string currentVersion, string platform, string isFirstLaunchEver,
        string isFirstLaunchForCurrentVersion, string currentBuild, string previousVersion, string previousBuild,
        string firstInstalledVersion, string firstInstalledBuild);
}
