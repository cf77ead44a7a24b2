#if ANDROID
using Android.Content;
using Android.Content.PM;
#endif
using Microsoft.Extensions.Logging;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Devices;

namespace Bradadex.Member.Mobile.Services;

/// <summary>
/// Opens partner apps, falling back to their Google Play page when the app cannot be launched.
/// </summary>
public class AppStoreServices : IAppStoreServices
{
    private static readonly Uri AppStoreApUri = new Uri("itms-apps://itunes.apple.com");
    private static readonly Uri GooglePlayAppUri = new Uri("market://details");
    private static readonly Uri FallbackGooglePlayAppUri = new Uri("https://play.google.com/store/apps/details");

    private const string AppStoreIdSegmentPrefix = "/app/id";
    private const string GooglePlayIdQuery = "id";

    private readonly IDeviceInfo _deviceInfo;
    private readonly ILauncher _launcher;
    private readonly ITestableLogger<AppStoreServices> _logger;

    public AppStoreServices(IDeviceInfo deviceInfo, ILauncher launcher, ITestableLogger<AppStoreServices> logger)
    {
        _deviceInfo = deviceInfo;
        _launcher = launcher;
        _logger = logger;
    }

    public async Task OpenAppAsync(AffiliateApp affiliateApp)
    {
        try
        {
            _logger.LogInformation("Opening " + affiliateApp.Name + " app");

            // Store fallback runs only when both the URL scheme and the package launch intent
            // fail.
            if (!await TryOpenApp(affiliateApp))
            {
                _logger.LogInformation(affiliateApp.Name + " app is not installed, opening in app store");

                var appStoreUrl = await GetAppStoreUriAsync(affiliateApp);

                if (await _launcher.TryOpenAsync(appStoreUrl))
                {
                    return;
                }

                // Reached only when the store link also failed to open; the method returns without
                // throwing.
                _logger.LogInformation("Could not open " + affiliateApp.Name + " in app store at " + (appStoreUrl?.ToString() ?? "<NULL>"));
            }
        }
        catch (Exception e)
        {
            // All failures are logged and swallowed, so callers never see an exception from this
            // method.
            _logger.LogError(e, "Could not open " + affiliateApp.Name + " app: " + e.Message);
        }
    }

    public async Task OpenAppAsync(string universalLink)
    {
        var platform = _deviceInfo.Platform.ToString().ToLower(System.Globalization.CultureInfo.InvariantCulture);
        var url = universalLink + "/" + platform;
        if (await _launcher.TryOpenAsync(url))
        {
            _logger.LogInformation("Opened " + universalLink);
        }
        else
        {
            _logger.LogInformation("Could not open " + universalLink);
        }
    }

    private async Task<Uri> GetAppStoreUriAsync(AffiliateApp affiliateApp)
    {
        var builder = new UriBuilder(await _launcher.CanOpenAsync(GooglePlayAppUri) ? GooglePlayAppUri : FallbackGooglePlayAppUri)
        {
            Query = $"{GooglePlayIdQuery}={affiliateApp.GooglePlayId}"
        };
        return builder.Uri;
    }

    private async Task<bool> TryOpenApp(AffiliateApp affiliateApp)
    {
        // An entry without a scheme (this app itself, to be updated) goes straight to the store.
        if (string.IsNullOrEmpty(affiliateApp.AppUrlScheme))
        {
            return false;
        }

        // The scheme is tried first; the Google Play id doubles as the Android package name for
        // the launch intent.
        if (!await _launcher.TryOpenAsync(affiliateApp.AppUrlScheme + "://"))
        {
#if ANDROID
            var context = Platform.AppContext;
            Intent? intent;

            intent = context.PackageManager?.GetLaunchIntentForPackage(affiliateApp.GooglePlayId);

            // A null intent means the package is not installed or has no launcher activity.
            if (intent is null)
            {
                return false;
            }

            context.StartActivity(intent);
            return true;
#else
            return false;
#endif
        }

        return true;
    }
}
