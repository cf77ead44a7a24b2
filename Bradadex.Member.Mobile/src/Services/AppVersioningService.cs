/*
 * Asks the version API whether the running build needs a critical update and whether the app is
 * available, sending the locally tracked version history with the first query. Both methods wrap
 * the API call in the base class's CallAsync, turn a null API response into a failed response, and
 * return the result's Value.
 */
using Microsoft.Extensions.Logging;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Mobile.Data;

namespace Bradadex.Member.Mobile.Services;

public class AppVersioningService : Data.Abstractions.BaseService, IAppVersioningService
{
    private readonly IVersionApiClient _versionApi;
    private readonly ILogger<AppVersioningService> _logger;
    private readonly IVersionTrackingService _versionTrackingService;

    public AppVersioningService(
        IAnalyticsService analyticsService,
        IVersionApiClient versionApi,
        ILogger<AppVersioningService> logger,
        IVersionTrackingService versionTrackingService)
        : base(analyticsService, logger)
    {
        _versionApi = versionApi;
        _logger = logger;
        _versionTrackingService = versionTrackingService;
    }

    public async Task<AppVersionCheck> IsCriticalUpdateRequired()
    {
        _logger.LogDebug("AppVersioningService.IsCriticalUpdateRequired started");
        var apiResponse = await CallAsync<AppVersionCheck>(async () =>
        {
            // Launch flags are sent as bool.ToString() text ("True" or "False"), and missing
            // previous or first-installed version and build values are sent as empty strings, so
            // every argument passed is non-null.
            var response = await _versionApi.CriticalUpdateNecessaryAsync(_versionTrackingService.CurrentVersion,
                _versionTrackingService.Platform,
                _versionTrackingService.IsFirstLaunchEver.ToString(),
                _versionTrackingService.IsFirstLaunchForCurrentVersion.ToString(),
                _versionTrackingService.CurrentBuild,
                _versionTrackingService.PreviousVersion ?? "",
                _versionTrackingService.PreviousBuild ?? "",
                _versionTrackingService.FirstInstalledVersion ?? "",
                _versionTrackingService.FirstInstalledBuild ?? "");

            return response == null
                ? Response<AppVersionCheck>.Error(Result.Failed)
                : response;

        }, nameof(IsCriticalUpdateRequired));

        // Only Value is handed back; the result status of the call stays inside this method, and
        // GetAppAvailability does the same.
        return apiResponse.Value!;
    }

    public async Task<AppAvailability> GetAppAvailability()
    {
        _logger.LogDebug("AppVersioningService.GetAppAvailability started");
        var apiResponse = await CallAsync<AppAvailability>(async () =>
        {
            var response = await _versionApi.GetAppAvailabilityAsync();
            return response == null
                ? Response<AppAvailability>.Error(Result.Failed)
                : response;

        }, nameof(GetAppAvailability));

        return apiResponse.Value!;
    }
}
