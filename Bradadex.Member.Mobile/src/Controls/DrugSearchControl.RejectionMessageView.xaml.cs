/*
 * Builds, in code, the view for one rejection message, shown as a tappable grid. The icon and
 * title sit on the first row, and the body spans both columns on the second row. Tapping the grid
 * runs the control's ExpandRejectionMessageCommand with the grid's binding context as the
 * parameter. IsExpanded picks the icon image and shows or hides the body. Converters and styles
 * come from LookupResource, which checks the control's resources before the application's.
 */
using CommunityToolkit.Maui.Behaviors;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Bradadex.Member.Mobile.Models;

namespace Bradadex.Member.Mobile.Controls
{
    public partial class DrugSearchControl : Grid
    {
        private Grid CreateRejectionMessageView()
        {
            // The fixed 24-unit first column matches the icon's width, and the star column gives
            // the remaining width to the title.
            var rejectionMessageGrid = new Grid
            {
                ColumnDefinitions =
                {
                    new ColumnDefinition(new GridLength(24d)),
                    new ColumnDefinition(GridLength.Star)
                },
                ColumnSpacing = 8d,
                RowDefinitions =
                {
                    new RowDefinition(GridLength.Auto),
                    new RowDefinition(GridLength.Auto)
                },
                RowSpacing = 0d
            };

            var tapGestureRecognizer = new TapGestureRecognizer();
            // The command is taken from this control rather than from the item, because the
            // binding has an explicit source.
            tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("ExpandRejectionMessageCommand", source: this));
            // The "." path passes the grid's whole binding context, which is the tapped message
            // item, to the command.
            tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));
            rejectionMessageGrid.GestureRecognizers.Add(tapGestureRecognizer);

            var icon = new Image
            {
                HeightRequest = 24d,
                HorizontalOptions = LayoutOptions.Center
            };
            // The icon changes with IsExpanded through a converter, so expanding and collapsing
            // swaps the image.
            icon.SetBinding(Image.SourceProperty, new Binding(
                nameof(PriceADrugRejectionMessage.IsExpanded),
                converter: (IValueConverter)LookupResource("SingleRejectionMessageIconConverter")));
            icon.VerticalOptions = LayoutOptions.Center;
            icon.WidthRequest = 24d;
            var tintBehavior = new IconTintColorBehavior();
            tintBehavior.SetValue(IconTintColorBehavior.TintColorProperty, LookupResource("Primary"));
            icon.Behaviors.Add(tintBehavior);
            rejectionMessageGrid.Children.Add(icon);

            var titleLabel = new Label();
            // The title has no row set, so it stays in row 0 next to the icon.
            titleLabel.SetValue(Grid.ColumnProperty, 1);
            titleLabel.FontSize = 14d;
            titleLabel.LineBreakMode = LineBreakMode.WordWrap;
            titleLabel.LineHeight = 1d;
            titleLabel.SetValue(VisualElement.StyleProperty, LookupResource("BodyText-Italic"));
            titleLabel.SetBinding(Label.TextProperty, new Binding(
                nameof(PriceADrugRejectionMessage.SettlementDescription),
                converter: (IValueConverter)LookupResource("RejectionMessageTitleConverter")));
            titleLabel.VerticalOptions = LayoutOptions.Center;
            rejectionMessageGrid.Children.Add(titleLabel);

            var bodyLabel = new Label();
            // The body goes in row 1 and spans both columns, so it starts under the icon instead
            // of under the title.
            bodyLabel.SetValue(Grid.RowProperty, 1);
            bodyLabel.SetValue(Grid.ColumnProperty, 0);
            bodyLabel.SetValue(Grid.ColumnSpanProperty, 2);
            bodyLabel.Margin = new Thickness(0d, 10d, 0d, 0d);
            bodyLabel.HorizontalOptions = LayoutOptions.Start;
            bodyLabel.HorizontalTextAlignment = TextAlignment.Start;
            // The body is visible only while IsExpanded is true, so tapping the grid reveals or
            // hides it.
            bodyLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding(nameof(PriceADrugRejectionMessage.IsExpanded)));
            bodyLabel.LineBreakMode = LineBreakMode.WordWrap;
            bodyLabel.SetValue(VisualElement.StyleProperty, LookupResource("BodyTextSmall"));
            // The title and body bind the same SettlementDescription and differ only by converter.
            bodyLabel.SetBinding(Label.TextProperty, new Binding(
                nameof(PriceADrugRejectionMessage.SettlementDescription),
                converter: (IValueConverter)LookupResource("RejectionMessageBodyConverter")));
            bodyLabel.VerticalOptions = LayoutOptions.Center;
            rejectionMessageGrid.Children.Add(bodyLabel);

            return rejectionMessageGrid;
        }

        /// <summary>
        /// Returns the value from the control's own Resources first, so a key there overrides an
        /// application-level key with the same name. Returns null when neither dictionary has the
        /// key.
        /// </summary>
        private object LookupResource(string key)
        {
            if (Resources.TryGetValue(key, out var value))
                return value;
            if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
                return value;
            return null;
        }
    }
}
