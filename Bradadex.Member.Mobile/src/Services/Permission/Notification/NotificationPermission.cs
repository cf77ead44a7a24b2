using Microsoft.Maui.ApplicationModel;

namespace Bradadex.Member.Mobile.Services.Permission.Notification
{
    public class NotificationPermission : Microsoft.Maui.ApplicationModel.Permissions.BasePlatformPermission
    {
#if ANDROID
        private (string androidPermission, bool isRuntime)[]? _requiredPermissions;

        /// <summary>
        /// The list is built once and cached, so the OS version check runs only on the first read.
        /// </summary>
        public override (string androidPermission, bool isRuntime)[] RequiredPermissions
        {
            get
            {
                if (_requiredPermissions is not null)
                    return _requiredPermissions;

                // The notification permission is a runtime permission only from API 33 on; older
                // versions need nothing, so the list stays empty.
                if (OperatingSystem.IsAndroidVersionAtLeast(33))
                    return _requiredPermissions =
                    [
                        ("android.permission.POST_NOTIFICATIONS", true),
                    ];

                return _requiredPermissions = [];
            }
        }
#endif
    }
}
