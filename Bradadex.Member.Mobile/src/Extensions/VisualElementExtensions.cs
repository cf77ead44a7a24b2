using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using System.Linq;

namespace Bradadex.Member.Mobile.Extensions
{
    using Behavior = Microsoft.Maui.Controls.Behavior;

    public static class VisualElementExtensions
    {
        /// <summary>
        /// Removes all behaviors of type TBehavior from the provided visual element.
        /// </summary>
        /// <typeparam name="TBehavior">The type of behavior to remove.</typeparam>
        /// <param name="visualElement">The visual element to remove behaviors from.</param>
        /// <returns>The visual element with behaviors removed.</returns>
        public static VisualElement RemoveAllBehaviors<TBehavior>(this VisualElement visualElement) where TBehavior : Behavior
        {
            // A null element is returned unchanged instead of throwing, which keeps the call
            // usable in a chain.
            if (visualElement is not null)
            {
                visualElement.Behaviors?.RemoveAll<Behavior, TBehavior>();
            }

            return visualElement;
        }

        /// <summary>
        /// Gets the bounds of the specified visual element on the screen.
        /// </summary>
        /// <param name="visualElement">The visual element for which to retrieve the bounds.</param>
        /// <returns>The bounds of the visual element on the screen.</returns>
        public static Rect GetBoundsOnScreen(this VisualElement visualElement)
        {
            Rect outBounds = Rect.Zero;
            // Density is read before the platform check, so it is fetched even when the method
            // returns Rect.Zero.
            var density = Microsoft.Maui.Devices.DeviceDisplay.Current.MainDisplayInfo.Density;

            // A view with no handler, or running on any platform other than Android, gets
            // Rect.Zero.
#if ANDROID
            if (visualElement?.Handler?.PlatformView is not global::Android.Views.View nativeView)
                return outBounds;            

            // GetLocationOnScreen fills this two-element array with x and y, in physical pixels.
            var locationOnScreen = new int[2];
            nativeView.GetLocationOnScreen(locationOnScreen);
            // Pixels are divided by density to give device-independent units, e.g. x 550 px at
            // density 2.75 becomes 200.
            return new Microsoft.Maui.Graphics.Rect
            {
                X = locationOnScreen[0] / density,
                Y = locationOnScreen[1] / density,
                Width = nativeView.Width / density,
                Height = nativeView.Height / density
            };            
#else
            return outBounds;
#endif
        }
    }
}
