#if ANDROID
using Android.Content.PM;
#endif
using Microsoft.Extensions.Logging;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices;
using Microsoft.Maui.Storage;
using Bradadex.Member.Mobile.Models.Config;

namespace Bradadex.Member.Mobile.Services
{
    public class VersionTrackingService : IVersionTrackingService
    {
        readonly Settings _settings;
        readonly IVersionTracking _versionTracking;
        readonly IDeviceInfo _deviceInfo;
        readonly ILogger<VersionTrackingService> _logger;
        readonly IPreferences _preferences;

        public VersionTrackingService(Settings settings, IVersionTracking versionTracking, IDeviceInfo deviceInfo,
            ILogger<VersionTrackingService> logger, IPreferences preferences)
        {
            _settings = settings;

            _versionTracking = versionTracking;
            _deviceInfo = deviceInfo;
            _logger = logger;
            _preferences = preferences;
        }

        #region IVersionTracking

        public bool IsFirstLaunchEver =>
            _versionTracking.IsFirstLaunchEver;

        public bool IsFirstLaunchForCurrentVersion =>
            _versionTracking.IsFirstLaunchForCurrentVersion;

        public bool IsFirstLaunchForCurrentBuild =>
            _versionTracking.IsFirstLaunchForCurrentBuild;

        public string CurrentVersion =>
            _versionTracking.CurrentVersion;

        public string CurrentBuild =>
            _versionTracking.CurrentBuild;

        public string PreviousVersion =>
            _versionTracking.PreviousVersion;

        public string PreviousBuild =>
            _versionTracking.PreviousBuild;

        public string Platform =>
            _deviceInfo.Platform.ToString();

        public IEnumerable<string> VersionHistory =>
            _versionTracking.VersionHistory;

        public IEnumerable<string> BuildHistory =>
            _versionTracking.BuildHistory;

        /// <summary>
        /// This returns the first-installed version.
        /// </summary>
        public string FirstInstalledVersion => _versionTracking.FirstInstalledVersion;

        public string FirstInstalledBuild => _versionTracking.FirstInstalledBuild;

        public bool IsFirstLaunchForBuild(string build) =>
            _versionTracking.IsFirstLaunchForBuild(build);

        public bool IsFirstLaunchForVersion(string version) =>
            _versionTracking.IsFirstLaunchForVersion(version);
        #endregion

        /// <summary>
        /// Builds the version label shown in the app. Production shows only the version. Other
        /// environments append the build, and on Android a ".1" suffix marks dev and ".2" marks
        /// test, for example "2.3.0 (145.1)". A stored preview preference adds " (Preview)".
        /// </summary>
        public string GetAppVersion()
        {
            string buildByEnvironment = string.Empty;

            if (_deviceInfo.Platform == DevicePlatform.Android)
            {
                if (_settings.IsDevEnvironment)
                    buildByEnvironment = ".1";
                else if (_settings.IsTestEnvironment)
                    buildByEnvironment = ".2";
            }

            string build = !_settings.IsProdEnvironment ? $" ({CurrentBuild}{buildByEnvironment})" : string.Empty;
            string isPreview = _preferences.Get("DebugUseMemberPortalApiPreviewPreference", false) ? " (Preview)" : string.Empty;
            return $"{CurrentVersion}{build}{isPreview}".Trim();
        }

        /// <summary>
        /// Dev and test builds always count as sandbox. Otherwise this is true only when the
        /// installer is the system package installer, meaning a sideloaded install. Any error is
        /// logged and reported as false.
        /// </summary>
        public bool IsSandboxInstall()
        {
            try
            {
                if (_settings.IsDevEnvironment || _settings.IsTestEnvironment)
                    return true;

#if ANDROID
#pragma warning disable CA1416
                var ctx = Microsoft.Maui.ApplicationModel.Platform.AppContext;
                string? packageName = ctx?.PackageName;
                PackageManager? packageManager = ctx?.PackageManager;

                if (string.IsNullOrWhiteSpace(packageName) || packageManager is null)
                    return false;

                // For some reason, when using a Developer Custom Build (Release Mode), it returns null
                string? installSourceInfo;

                // API 30 and above use InitiatingPackageName. Older versions use the installer
                // name. Either one may be null.
                installSourceInfo = OperatingSystem.IsAndroidVersionAtLeast(30) ? packageManager.GetInstallSourceInfo(packageName)?.InitiatingPackageName : packageManager.GetInstallerPackageName(packageName);
                if(installSourceInfo == null)
                    return false;

                return installSourceInfo.Equals("com.google.android.packageinstaller", StringComparison.OrdinalIgnoreCase);
#pragma warning restore CA1416
#endif
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Error determining if the app is a sandbox install.");
            }

            return false;
        }
    }
}
