/*
 * Builds one footer row in code: a two-column grid whose automation id, tap command and title text
 * come from bindings on the row's binding context. A 24-unit tinted arrow sits on the right, and a
 * one-unit separator runs under both columns. Styles and colors are looked up first in this view's
 * resources, then in the application's.
 */
using CommunityToolkit.Maui.Behaviors;

namespace Bradadex.Member.Mobile.Controls;

public partial class DashboardFooterView : Border
{
    private object LoadFooterItemTemplate()
    {
        var grid = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(new GridLength(24))
            },
            ColumnSpacing = 8,
            RowDefinitions =
            {
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto)
            }
        };
        grid.SetBinding(AutomationIdProperty, "AutomationId");

        var tapGestureRecognizer = new TapGestureRecognizer();
        tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, "Command");
        tapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, "CommandParameter");
        // The recognizer is on the grid rather than on a child, so a tap anywhere in the row runs
        // the bound Command with CommandParameter.
        grid.GestureRecognizers.Add(tapGestureRecognizer);

        var titleLabel = new Label();
        Grid.SetRow(titleLabel, 0);
        Grid.SetColumn(titleLabel, 0);
        titleLabel.Margin = new Thickness(16, 16, 0, 16);
        titleLabel.HorizontalOptions = LayoutOptions.StartAndExpand;
        titleLabel.Style = (Style)FindStaticResource("BodyText-Bold");
        // The path reads a Value member of the context's Title, not Title itself.
        titleLabel.SetBinding(Label.TextProperty, "Title.Value");
        titleLabel.SetDynamicResource(Label.TextColorProperty, "Gray-80");
        grid.Children.Add(titleLabel);

        var arrowImage = new Image();
        Grid.SetRow(arrowImage, 0);
        Grid.SetColumn(arrowImage, 1);
        arrowImage.HorizontalOptions = LayoutOptions.Center;
        arrowImage.Source = "right_arrow";
        arrowImage.VerticalOptions = LayoutOptions.Center;
        arrowImage.WidthRequest = 24;
        var tintBehavior = new IconTintColorBehavior
        {
            TintColor = (Color)FindStaticResource("Primary")
        };
        arrowImage.Behaviors.Add(tintBehavior);
        grid.Children.Add(arrowImage);

        var separator = new BoxView();
        Grid.SetRow(separator, 1);
        Grid.SetColumn(separator, 0);
        Grid.SetColumnSpan(separator, 2);
        // A negative horizontal margin lets the line reach 16 units past the grid's left and right
        // edges.
        separator.Margin = new Thickness(-16, 0);
        separator.HeightRequest = 1;
        separator.SetDynamicResource(BoxView.ColorProperty, "Black-12");
        grid.Children.Add(separator);

        return grid;
    }

    private object FindStaticResource(string key)
    {
        // Local resources take precedence over application resources.
        if (Resources.TryGetValue(key, out var value))
            return value;

        // If no application exists, the lookup is skipped, and value stays null from the failed
        // local TryGetValue.
        Application.Current?.Resources.TryGetValue(key, out value);
        return value;
    }
}
