using Microsoft.Maui.Handlers;
#if ANDROID
using Microsoft.Maui.Platform;
#endif

namespace Bradadex.Member.Mobile.Controls;

/// <summary>
/// Entry without the platform underline or border, for fields that draw their own frame.
/// </summary>
public class BorderlessEntry : Entry
{
    public static void InitHandler()
    {
        // The mapping applies to every Entry handler, so the type check limits it to this control.
        EntryHandler.Mapper.AppendToMapping(nameof(BorderlessEntry), (handler, view) =>
        {
            if (view is BorderlessEntry)
            {
#if ANDROID
                handler.PlatformView.BackgroundTintList = global::Android.Content.Res.ColorStateList.ValueOf(Colors.Transparent.ToPlatform());
#endif
            }
        });
    }
}
