/*
 * Registers this device for push notifications with the member portal API. RegisterDeviceAsync
 * loads the device token and installation id from secure storage into the public Token and
 * InstallationId properties, and returns false if either is missing or empty. Otherwise it sends a
 * request built from those two properties plus the platform, model, OS version and app version.
 * The request builder reads the properties directly, so they must be loaded before it runs.
 */
using Microsoft.Extensions.Logging;
using Bradadex.Member.Mobile.Abstractions.MemberPortalModels;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Services.MemberPortalApi;

namespace Bradadex.Member.Mobile.Services.PushNotification;

public class PushNotificationService : BaseService, IPushNotificationService
{
    private readonly IMemberPortalClient _client;
    private readonly ISecureStorage _secureStorage;
    private readonly IDeviceInfo _deviceInfo;
    private readonly IAppInfo _appInfo;

    public PushNotificationService(
        IAnalyticsService analyticsService,
        ILogger<PushNotificationService> logger,
        IMemberPortalClient client,
        ISecureStorage secureStorage,
        IDeviceInfo deviceInfo,
        IAppInfo appInfo)
        : base(analyticsService, logger)
    {
        _client = client;
        _secureStorage = secureStorage;
        _deviceInfo = deviceInfo;
        _appInfo = appInfo;
    }

    public string? Token { get; set; }

    public string? InstallationId { get; set; }

    public async Task<bool> RegisterDeviceAsync()
    {
        // Each call reloads the token from storage, overwriting any value set on Token directly;
        // an empty string is treated the same as a missing entry.
        Token = await _secureStorage.GetAsync("DeviceToken");
        if (string.IsNullOrEmpty(Token))
        {
            Logger.LogError("PushNotificationService.RegisterDeviceAsync: Token is null");
            return false;
        }

        InstallationId = await _secureStorage.GetAsync("InstallationId");
        if (string.IsNullOrEmpty(InstallationId))
        {
            Logger.LogError("PushNotificationService.RegisterDeviceAsync: InstallationId is null");
            return false;
        }

        // The API call runs inside the base class's CallAsync wrapper, tagged with this method's
        // name; the flag returned is the Registered value from the server's reply.
        var response = await CallAsync<bool>(async () =>
        {
            var request = CreateDeviceRegistrationRequest();
            var result = await _client.RegisterDeviceAsync(request);
            return result.Registered;
        }, nameof(RegisterDeviceAsync));

        return response.Value;
    }

    /// <summary>
    /// Reads the Token and InstallationId properties, so it relies on RegisterDeviceAsync having
    /// loaded and checked them first.
    /// </summary>
    private RegisterDeviceRequest CreateDeviceRegistrationRequest()
    {
        return new RegisterDeviceRequest
        {
            DeviceToken = Token,
            InstallationId = InstallationId,
            Platform = _deviceInfo.Platform.ToString(),
            DeviceModel = _deviceInfo.Model,
            OsVersion = _deviceInfo.VersionString,
            AppVersion = _appInfo.VersionString,
        };
    }
}
