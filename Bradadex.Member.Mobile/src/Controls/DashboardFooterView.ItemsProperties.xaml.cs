/*
 * Adds two bindable properties to the footer control: a list of footer menu items and an optional
 * item template. Their wrappers read and write through MAUI's bindable value store, so XAML
 * bindings and styles can set them.
 */
using System.Runtime.CompilerServices;
using Microsoft.Maui.Controls;
using Bradadex.Member.Mobile.Models.Dashboard;

namespace Bradadex.Member.Mobile.Controls
{
    public partial class DashboardFooterView : Border
    {
        /// <summary>
        /// The default is an empty array, so Items reads as an empty list rather than null until
        /// something sets it.
        /// </summary>
        public static readonly BindableProperty ItemsProperty =
            BindableProperty.Create(nameof(Items), typeof(IReadOnlyList<DashboardFooterMenuItem>), typeof(DashboardFooterView), Array.Empty<DashboardFooterMenuItem>());

        /// <summary>
        /// No default value is given, so this reads as null until set, which is why the wrapper's
        /// type is nullable.
        /// </summary>
        public static readonly BindableProperty ItemTemplateProperty =
            BindableProperty.Create(nameof(ItemTemplate), typeof(DataTemplate), typeof(DashboardFooterView));

        public IReadOnlyList<DashboardFooterMenuItem> Items
        {
            get => (IReadOnlyList<DashboardFooterMenuItem>)GetValue(ItemsProperty);
            set => SetValue(ItemsProperty, value);
        }

        public DataTemplate? ItemTemplate
        {
            get => (DataTemplate?)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }
    }
}
