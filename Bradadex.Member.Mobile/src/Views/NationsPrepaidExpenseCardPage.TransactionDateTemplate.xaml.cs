/*
 * Builds, in code, a date header row: a gray-backed vertical stack holding one small bold label
 * bound to Date. Style and color keys resolve through GetStaticResource, and any key found nowhere
 * yields null, leaving that property unset.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Bradadex.Member.Mobile.Models;

namespace Bradadex.Member.Mobile.Views
{
    public partial class NationsPrepaidExpenseCardPage : FadePage
    {
        private object LoadTransactionDateTemplate()
        {
            var label = new Label();
            var verticalStackLayout = new VerticalStackLayout();

            verticalStackLayout.BackgroundColor = GetStaticResource("Gray-50") as Color;

            label.Margin = new Thickness(20.0, 7.0);
            label.HorizontalOptions = LayoutOptions.Start;
            label.LineHeight = -1.0;
            label.Style = GetStaticResource("BodyTextXSmallBold") as Style;
            // The path is resolved against the view's binding context at runtime, so the label
            // stays empty if that context has no Date property.
            label.SetBinding(Label.TextProperty, new Binding(nameof(NationTransactionDateModel.Date)));
            label.TextColor = GetStaticResource("Black-60") as Color;
            label.VerticalOptions = LayoutOptions.Center;

            verticalStackLayout.Children.Add(label);
            return verticalStackLayout;
        }

        private object GetStaticResource(string key)
        {
            // Page resources are checked first, so they win over application resources with the
            // same key.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
            {
                return value;
            }

            return null;
        }
    }
}
