#if ANDROID
using Android.Views;
#endif
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;

namespace Bradadex.Member.Mobile.Controls;


public class ComboBoxViewHandler : ContentViewHandler
{
#if ANDROID
    private ComboBoxBackgroundView _comboBoxBackgroundView;
    protected override void ConnectHandler(ContentViewGroup platformView)
    {
        base.ConnectHandler(platformView);
        if (platformView != null)
        {
            // Taps are watched only when the content is a ComboBoxBackgroundView.
            if (platformView.CrossPlatformLayout is ComboBoxBackgroundView comboBoxBackgroundView)
            {
                _comboBoxBackgroundView = comboBoxBackgroundView;
                // Subscribe to the native Android View.Touch event.
                platformView.Touch += PlatformView_Touch;
            }
        }
    }

    protected override void DisconnectHandler(ContentViewGroup platformView)
    {
        base.DisconnectHandler(platformView);
        // Unsubscribe from the native Android View.Touch event.
        platformView.Touch -= PlatformView_Touch;
    }

    private void PlatformView_Touch(object sender, Android.Views.View.TouchEventArgs e)
    {
        // Use e.Event.GetX() and e.Event.GetY() to obtain the tap coordinates.
        if (e.Event != null && !IsTappedOnComboBox(e.Event.GetX(), e.Event.GetY()))
        {
            _comboBoxBackgroundView?.CloseDropDown?.Invoke();
        }

        // Leaving the touch unhandled lets it reach child views, so the tap that closes the list
        // still acts on what it lands on.
        e.Handled = false;
    }

    private bool IsTappedOnComboBox(double pointX, double pointY)
    {
        if (_comboBoxBackgroundView != null)
        {
            // Touch coordinates arrive in pixels while the stored position and size are in dp.
            pointX = DpFromPx(pointX);
            pointY = DpFromPx(pointY);

            // Strict comparisons make a tap exactly on an edge count as outside, which closes the
            // list.
            return pointX > _comboBoxBackgroundView.XPosition
                   && pointX < (_comboBoxBackgroundView.XPosition + _comboBoxBackgroundView.ComboBoxWidth)
                   && pointY > _comboBoxBackgroundView.YPosition
                   && pointY < (_comboBoxBackgroundView.YPosition + _comboBoxBackgroundView.ComboBoxHeight);
        }

        return false;
    }

    public static double DpFromPx(double px)
    {
        // For example, 550 px at density 2.75 gives 200 dp.
        if (Microsoft.Maui.ApplicationModel.Platform.AppContext?.Resources?.DisplayMetrics is { } m)
            return px / m.Density;

        // Without display metrics, the pixel value is returned unchanged.
        return px;
    }
#endif
}
