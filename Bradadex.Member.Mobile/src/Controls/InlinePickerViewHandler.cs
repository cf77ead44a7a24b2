#if ANDROID
using Bradadex.Member.Mobile.Android.Renderers;
using Android.Graphics;
using Android.Views;
#else
using View = System.Object;
#endif
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Platform;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;

namespace Bradadex.Member.Mobile.Controls
{
    /// <summary>
    /// Handler that inflates an Android layout containing a CustomNumberPicker and keeps it in step
    /// with the InlinePicker.
    /// </summary>
    public class InlinePickerViewHandler : ViewHandler<InlinePicker, View>
    {
#if ANDROID
        /// <summary>
        /// Static fields are shared by every handler instance, so the last connected picker owns
        /// them.
        /// </summary>
        static View? inlinePickerLayout;
        static CustomNumberPicker? numberPicker;
#endif

        public InlinePickerViewHandler() : base(PropertyMapper)
        {
        }

        public static IPropertyMapper<InlinePicker, InlinePickerViewHandler> PropertyMapper = new PropertyMapper<InlinePicker, InlinePickerViewHandler>
        {
            [nameof(InlinePicker.SelectedValue)] = SelectedValueChanged,
            [nameof(InlinePicker.ItemSource)] = ItemSourceChanged
        };

#if ANDROID
        protected override View CreatePlatformView()
        {
            inlinePickerLayout = LayoutInflater.From(Microsoft.Maui.ApplicationModel.Platform.CurrentActivity)?.Inflate(Resource.Layout.inline_picker_layout, null, false);
            // Falls back to an empty view if inflation fails; the picker lookup then finds nothing
            // and setup is skipped.
            return inlinePickerLayout ?? new View(Microsoft.Maui.ApplicationModel.Platform.CurrentActivity?.BaseContext);
        }

        protected override void ConnectHandler(View platformView)
        {
            base.ConnectHandler(platformView);
            SetNumberPicker();
        }

        protected override void DisconnectHandler(View platformView)
        {
            base.DisconnectHandler(platformView);
            numberPicker = null;
            inlinePickerLayout = null;
        }

        private void SetNumberPicker()
        {
            if (VirtualView != null)
            {
                numberPicker = PlatformView?.FindViewById<CustomNumberPicker>(Resource.Id.numberPicker);
                if (numberPicker is null)
                {
                    return;
                }
                // Scroll changes are reported back to the virtual view through this listener.
                numberPicker.SetOnValueChangedListener(new PickerOnValueChangeListener(VirtualView));

                // Customizing NumberPicker for improved UI
                numberPicker.SetDividerColor(global::Android.Graphics.Color.Transparent);
                numberPicker.SetSelectedTextColor(VirtualView.SelectedTextColor.ToPlatform());
                numberPicker.SetSelectedTextSize(numberPicker.SpToPx(VirtualView.FontSize));
                numberPicker.SetTextColor(VirtualView.TextColor.ToPlatform());
                numberPicker.SetTextSize(numberPicker.SpToPx(VirtualView.FontSize));

                // Setting Font Family
                var fontManager = ((VirtualView as VisualElement)?.Handler as IElementHandler)?.MauiContext?.Services.GetService<IFontManager>();
                if (fontManager != null)
                {
                    // The typeface is built at the same pixel size used for the text so metrics
                    // match.
                    var typeface = Font.OfSize(VirtualView.FontFamily, numberPicker.SpToPx(VirtualView.FontSize))
                                       .ToTypeface(fontManager);
                    numberPicker.SetTypeface(typeface);
                }
                numberPicker.SetFadingEdgeEnabled(true);
                numberPicker.SetScrollerEnabled(true);

                var itemsSource = VirtualView.ItemSource.ToArray();
                // Displayed values are cleared before changing the range, then reapplied last, so
                // the array never mismatches the min/max range during the update.
                numberPicker.SetDisplayedValues(null);
                numberPicker.SetMaxValue(Math.Max(0, itemsSource.Length - 1));
                numberPicker.SetMinValue(0);
                // An empty selection shows the first item; a value not in the list gives IndexOf
                // -1.
                var value = !string.IsNullOrEmpty(VirtualView.SelectedValue) ? VirtualView.ItemSource.IndexOf(VirtualView.SelectedValue) : 0;
                numberPicker.SetValue(value);
                numberPicker.SetDisplayedValues(itemsSource.Length > 0 ? itemsSource : new[] { string.Empty });
            }
        }
#else
        protected override View CreatePlatformView() => throw new NotImplementedException();

        // Without a platform view there is nothing to update.
        void SetValues(InlinePicker picker)
        {
        }
#endif

        /// <summary>
        /// Item list and selection changes both rebuild range, value and labels together.
        /// </summary>
        static void ItemSourceChanged(InlinePickerViewHandler handler, InlinePicker picker)
        {
            handler.SetValues(picker);
        }

        static void SelectedValueChanged(InlinePickerViewHandler handler, InlinePicker picker)
        {
            handler.SetValues(picker);
        }

#if ANDROID
        void SetValues(InlinePicker picker)
        {
            var itemsSource = picker.ItemSource.ToArray();
            numberPicker = PlatformView?.FindViewById<CustomNumberPicker>(Resource.Id.numberPicker);
            if (numberPicker != null)
            {
                numberPicker.SetDisplayedValues(null);
                numberPicker.GetValue();
                // An empty item list gives a max value of 0.
                numberPicker.SetMaxValue(Math.Max(0, itemsSource.Length - 1));
                numberPicker.SetMinValue(0);
                var value = !string.IsNullOrEmpty(picker.SelectedValue) ? picker.ItemSource.IndexOf(picker.SelectedValue) : 0;
                numberPicker.SetValue(value);
                numberPicker.SetDisplayedValues(itemsSource.Length > 0 ? itemsSource : new[] { string.Empty });
            }
        }
#endif
    }
}
