using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;
#if ANDROID
using Android.OS;
using Android.Runtime;
using Android.Widget;
#endif
using Color = Microsoft.Maui.Graphics.Color;

namespace Bradadex.Member.Mobile.Controls
{
    public class EditorWithCursor : Editor
    {
        public static void InitHandler()
        {
            // The mapping applies to every Editor handler, so the type check below limits these
            // changes to EditorWithCursor.
            EditorHandler.Mapper.AppendToMapping(nameof(EditorWithCursor), (handler, view) =>
            {
#if ANDROID
                if (view is EditorWithCursor && handler.PlatformView != null)
                {
                    // SetTextCursorDrawable only exists from Android Q; zero selects no custom
                    // drawable.
                    if (Build.VERSION.SdkInt >= BuildVersionCodes.Q)
                    {
                        (handler.PlatformView as TextView)?.SetTextCursorDrawable(0);
                    }
                    else
                    {
                        // Before Q the cursor drawable is only reachable through a private
                        // TextView field, so it is set by JNI to zero.
                        IntPtr textViewClass = JNIEnv.FindClass(typeof(TextView));
                        var cursorDrawableResField = JNIEnv.GetFieldID(textViewClass, "mCursorDrawableRes", "I");
                        JNIEnv.SetField(handler.PlatformView!.Handle, cursorDrawableResField, 0);
                    }

                    (handler.PlatformView as TextView)!.SetRawInputType(Android.Text.InputTypes.TextFlagNoSuggestions);
                    // Both the background and its tint are made transparent so the underline is
                    // hidden.
                    handler.PlatformView.SetBackgroundColor(Colors.Transparent.ToPlatform());
                    handler.PlatformView.BackgroundTintList =
                        Android.Content.Res.ColorStateList.ValueOf(Colors.Transparent.ToPlatform());
                }
#endif
            });
        }
    }
}
