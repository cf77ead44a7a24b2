using System.Collections.Generic;
using System.Linq;

namespace Bradadex.Member.Mobile.Services
{
    /// <summary>
    /// Wraps MAUI version tracking, adding a platform name, a sandbox-install check and a display
    /// version string.
    /// </summary>
    public interface IVersionTrackingService
    {
        /// <summary>
        /// Determines whether this is the first run ever of the current app (can be the first run of a <see cref="CurrentBuild" /> or of a <see cref="CurrentVersion" />).
        /// </summary>
        bool IsFirstLaunchEver { get; }

        /// <summary>
        /// Determines whether this is the first run of the app since an installation or update.
        /// </summary>
        bool IsFirstLaunchForCurrentVersion { get; }

        /// <summary>
        /// Determines whether this is the first run of the app since an installation or update.
        /// </summary>
        bool IsFirstLaunchForCurrentBuild { get; }

        /// <summary>
        /// Gets the current <see cref="AppInfo.VersionString" /> as a string, such as "1.1.0".
        /// </summary>
        string CurrentVersion { get; }

        /// <summary>
        /// Gets the current build number.
        /// In iOS, this is the value of the <c>CFBundleVersion</c> key.
        /// On Android, this is the value of the <c>versionCode</c> attribute of the <c>manifest</c> element.
        /// This value is not specific to the platform and has no format requirement on it, however in general, it must be an increasing integer.
        /// </summary>
        string CurrentBuild { get; }

        /// <summary>
        /// Gets the version of the app that was running before the last update.
        /// When updating from 1.0.3 to 1.0.4 will return "1.0.3".
        /// When <see cref="IsFirstLaunchEver" /> is true this value will be the same as <see cref="CurrentVersion" />.
        /// </summary>
        string PreviousVersion { get; }

        /// <summary>
        /// Gets the build of the app that was running before the last update.
        /// When updating from 94 to 95 will return "94".
        /// When <see cref="IsFirstLaunchEver" /> is true this value will be the same as <see cref="CurrentBuild" />.
        /// </summary>
        string PreviousBuild { get; }

        /// <summary>
        /// Gets the version of the app that was first installed.
        /// When <see cref="IsFirstLaunchEver" /> is true this value will be the same as <see cref="CurrentVersion" />.
        /// </summary>
        public string FirstInstalledVersion => VersionHistory?.FirstOrDefault() ?? CurrentVersion;

        /// <summary>
        /// Gets the build of the app that was first installed.
        /// When <see cref="IsFirstLaunchEver" /> is true this value will be the same as <see cref="CurrentBuild" />.
        /// </summary>
        public string FirstInstalledBuild => BuildHistory?.FirstOrDefault() ?? CurrentBuild;

        /// <summary>
        /// Gets the platform (iOS or Android).
        /// </summary>
        string Platform { get; }

        /// <summary>
        /// Gets the list of versions that have been run in increasing order starting with <see cref="FirstInstalledVersion" />.
        /// </summary>
        IEnumerable<string> VersionHistory { get; }

        /// <summary>
        /// Gets the list of build numbers that have been run in increasing order starting with <see cref="FirstInstalledBuild" />.
        /// </summary>
        IEnumerable<string> BuildHistory { get; }

        /// <summary>
        /// Determines whether the specified <c>build</c> is the first launch for the current build.
        /// </summary>
        bool IsFirstLaunchForBuild(string build);

        /// <summary>
        /// Determines whether the specified <c>version</c> is the first launch for the current version.
        /// </summary>
        bool IsFirstLaunchForVersion(string version);

        /// <summary>
        /// Determines whether the app is a sandbox install.
        /// </summary>
        bool IsSandboxInstall();

        /// <summary>
        /// Gets the app version.
        /// </summary>
        string GetAppVersion();
    }
}
