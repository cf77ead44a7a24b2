#if __ANDROID__
using AndroidX.Core.Widget;
#endif
using Microsoft.Maui.Handlers;

namespace Bradadex.Member.Mobile.Controls
{
    public class AutoSizeLabel : Label
    {
        public static void InitHandler()
        {
            LabelHandler.Mapper.AppendToMapping(nameof(AutoSizeLabel), (handler, view) =>
            {
                if (view is AutoSizeLabel)
                {
#if __ANDROID__
                        // Up to and including Oreo, we use `SetAutoSizeTextTypeWithDefaults` instead
                        if (global::Android.OS.Build.VERSION.SdkInt <= global::Android.OS.BuildVersionCodes.O)
                        {
                            TextViewCompat.SetAutoSizeTextTypeWithDefaults(handler.PlatformView, (int)global::Android.Widget.AutoSizeTextType.Uniform);
                            handler.PlatformView.SetMaxLines(1);
                        }
                        else
                        {
                            handler.PlatformView.SetAutoSizeTextTypeUniformWithConfiguration(12, 24, 1, (int)global::Android.Util.ComplexUnitType.Sp);
                        }
#endif
                }
            });
        }
    }
}
