/*
 * Gives a header control a bindable image name that XAML can bind or set, with a default name when
 * nothing is assigned.
 */
using System.Reactive.Linq;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace Bradadex.Member.Mobile.Controls
{
    public partial class ImageHeader
    {
        /// <summary>
        /// Backing store for HeaderImage, so bindings and styles read and write the same value as
        /// the property.
        /// </summary>
        public static readonly BindableProperty HeaderImageProperty =
            BindableProperty.Create(nameof(HeaderImage), typeof(string),
                typeof(HeaderView), "mvphealthcare_icon");

        public ImageHeader()
        {
            InitializeComponent();
        }

        public string HeaderImage
        {
            // The cast is safe because the property is registered as a string.
            get => (string)GetValue(HeaderImageProperty);
            set => SetValue(HeaderImageProperty, value);
        }
    }
}
