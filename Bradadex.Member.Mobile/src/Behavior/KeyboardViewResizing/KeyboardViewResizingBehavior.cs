using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.PlatformConfiguration;
using Microsoft.Maui.Controls.PlatformConfiguration.AndroidSpecific;
#if ANDROID
using Android.Views;
using View = Android.Views.View;
#else
using View = System.Object;
#endif

namespace Bradadex.Member.Mobile.Behavior.KeyboardViewResizing;

/// <summary>
/// Puts the whole app window into resize mode while a page carrying this behavior is attached, so
/// the page shrinks when the keyboard opens.
/// </summary>
public class KeyboardViewResizingBehavior : PlatformBehavior<Page>
{
    protected override void OnAttachedTo(Page bindable, View platformView)
    {
        base.OnAttachedTo(bindable, platformView);

        Microsoft.Maui.Controls.Application.Current?
                   .On<Microsoft.Maui.Controls.PlatformConfiguration.Android>()
                   .UseWindowSoftInputModeAdjust(WindowSoftInputModeAdjust.Resize);
    }

    protected override void OnDetachedFrom(Page bindable, View platformView)
    {
        base.OnDetachedFrom(bindable, platformView);

        // On detach the app-wide setting goes to Pan, whatever it was before attach.
        Microsoft.Maui.Controls.Application.Current?
                   .On<Microsoft.Maui.Controls.PlatformConfiguration.Android>()
                   .UseWindowSoftInputModeAdjust(WindowSoftInputModeAdjust.Pan);
    }
}
