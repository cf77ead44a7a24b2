#if ANDROID
using Android.Content;
#endif
using Microsoft.Maui.ApplicationModel;

namespace Bradadex.Member.Mobile.Services
{
    public class SettingsService : ISettingsService
    {
        readonly IAppInfo appInfo;

        public SettingsService(IAppInfo appInfo)
        {
            this.appInfo = appInfo;
        }

        public void OpenAppSettings()
        {
            appInfo.ShowSettingsUI();
        }

        public void OpenDeviceSettings()
        {
#if ANDROID
            // NewTask is required because the activity starts from the application context, not an
            // activity.
            var intent = new Intent(global::Android.Provider.Settings.ActionSettings);
            intent.SetFlags(ActivityFlags.NewTask);
            Platform.AppContext.StartActivity(intent);
#endif
        }
    }
}
