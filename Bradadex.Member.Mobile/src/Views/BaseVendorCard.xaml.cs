/*
 * A base content view for vendor cards that holds three bindable properties: the vendor model, a
 * tap command and a horizontal-scroll flag. The flag drives the computed CardWidth, which is not
 * bindable itself, so a static change callback raises a change notice for it and bindings re-read
 * the width.
 */
using Bradadex.Member.Mobile.Models;
using System.Windows.Input;

namespace Bradadex.Member.Mobile.Views
{
    public class BaseVendorCard : ContentView
    {
        public static readonly BindableProperty VendorProperty =
           BindableProperty.Create(nameof(Vendor), typeof(VendorModel), typeof(BaseVendorCard));

        public VendorModel Vendor
        {
            get => (VendorModel)GetValue(VendorProperty);
            set => SetValue(VendorProperty, value);
        }

        public static readonly BindableProperty CardTappedProperty =
            BindableProperty.Create(
                nameof(CardTapped),
                typeof(ICommand),
                typeof(BaseVendorCard)
            );

        public ICommand CardTapped
        {
            get => (ICommand)GetValue(CardTappedProperty);
            set => SetValue(CardTappedProperty, value);
        }

        /// <summary>
        /// Defaults to false, so CardWidth is -1 until a card is placed in a horizontal scroll.
        /// </summary>
        public static readonly BindableProperty IsInHorizontalScrollProperty =
        BindableProperty.Create(
                    nameof(IsInHorizontalScroll),
                    typeof(bool),
                    typeof(BaseVendorCard),
                    false,
                    propertyChanged: OnIsInHorizontalScrollChanged
        );

        public bool IsInHorizontalScroll
        {
            get => (bool)GetValue(IsInHorizontalScrollProperty);
            set => SetValue(IsInHorizontalScrollProperty, value);
        }

        /// <summary>
        /// The width is 80% of the screen in device-independent units, e.g. 1080 px at density 3
        /// gives 360 × 0.8 = 288; -1 matches MAUI's unset WidthRequest default.
        /// </summary>
        public double CardWidth => IsInHorizontalScroll
                    ? DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density * 0.8
                    : -1;

        private static void OnIsInHorizontalScrollChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // The callback is static, so it casts to reach the instance that changed.
            if (bindable is BaseVendorCard card)
            {
                card.OnPropertyChanged(nameof(CardWidth));
            }
        }

    }
}
