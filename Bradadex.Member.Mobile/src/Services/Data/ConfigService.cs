using System.Text;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Bradadex.Config.Api.Client.Abstractions;

namespace Bradadex.Member.Mobile.Services.Data
{
    /// <summary>
    /// Remote configuration from the config API (mobile config of version
    /// <see cref="AppConfigurationConstants.ConfigVersion"/>). Settings are read by name, case-insensitively,
    /// from the remote config first and then from the "Settings" section of the app configuration
    /// (e.g. FileSizeLimit). Feature flags are read from the remote config's featureManagement; the
    /// alert switches (<see cref="AlertManagement"/>) are read as the setting "AlertManagement".
    /// </summary>
    public class ConfigService : IConfigService
    {
        private const string SettingsSection = "Settings";

        private readonly IConfigApiClient _configApiClient;
        private readonly IConfiguration _appConfiguration;
        private readonly ILogger<ConfigService> _logger;
        private readonly SemaphoreSlim _loadLock = new(1, 1);

        private IConfiguration? _remoteConfiguration;
        private string? _version;
        private bool _loadAttempted;

        public ConfigService(IConfigApiClient configApiClient, IConfiguration appConfiguration, ILogger<ConfigService> logger)
        {
            _configApiClient = configApiClient;
            _appConfiguration = appConfiguration;
            _logger = logger;
        }

        public async Task<string> GetVersionAsync()
        {
            if (_remoteConfiguration == null)
                await LoadConfigurationAsync();
            return _version ?? string.Empty;
        }

        public async Task<bool> LoadConfigurationAsync(CancellationToken cancellationToken = default)
        {
            await _loadLock.WaitAsync(cancellationToken);
            try
            {
                _loadAttempted = true;
                var response = await _configApiClient.GetMobileConfigAsync(AppConfigurationConstants.ConfigVersion, cancellationToken);
                if (response?.Data == null)
                {
                    _logger.LogWarning("The config API sent no mobile config: {Message}", response?.Message);
                    return false;
                }

                // The config is kept as configuration keys, so a setting is found by its name in any case
                // and bound to the type the caller asks for (string, int, float, PaymentsConfig...).
                var config = JObject.FromObject(response.Data);
                var alerts = await _configApiClient.GetAlertManagementAsync(cancellationToken);
                if (alerts?.Data != null)
                    config[nameof(AlertManagement)] = JObject.FromObject(alerts.Data);
                var json = config.ToString();
                _remoteConfiguration = new ConfigurationBuilder().AddJsonStream(new MemoryStream(Encoding.UTF8.GetBytes(json))).Build();
                _version = response.Data.ConfigVersion;
                return true;
            }
            catch (Exception e) when (e is not OperationCanceledException)
            {
                _logger.LogError(e, "Loading the mobile config failed");
                return false;
            }
            finally
            {
                _loadLock.Release();
            }
        }

        public T GetSettingValue<T>(string name)
        {
            var section = RemoteConfiguration?.GetSection(name);
            if (section == null || !section.Exists())
                section = _appConfiguration.GetSection(SettingsSection).GetSection(name);
            return section.Exists() ? section.Get<T>()! : default!;
        }

        /// <summary>
        /// A flag is named without its suffix ("VirtualCare", "CHPPostLogin") or in full
        /// ("PushNotificationEnabled"); the V2 switch wins over the plain one where both exist.
        /// A missing or unreadable flag is off.
        /// </summary>
        public bool GetFeatureValue(string flagName)
        {
            var flags = RemoteConfiguration?.GetSection(nameof(MobileConfigResponse.FeatureManagement));
            if (flags == null)
                return false;
            var value = flags[flagName] ?? flags[flagName + "EnabledV2"] ?? flags[flagName + "Enabled"];
            return bool.TryParse(value, out var enabled) && enabled;
        }

        /// <summary>
        /// The remote config, loaded on first use (nothing else loads it before the first read, e.g.
        /// when the member portal client is created). One attempt; LoadConfigurationAsync retries.
        /// </summary>
        private IConfiguration? RemoteConfiguration
        {
            get
            {
                if (_remoteConfiguration == null && !_loadAttempted)
                    // Run off the caller's context, so a caller on the main thread cannot deadlock on it.
                    Task.Run(() => LoadConfigurationAsync()).GetAwaiter().GetResult();
                return _remoteConfiguration;
            }
        }
    }
}
