/*
 * Builds the visual tree for one footer menu row: a grid with the title and a tinted arrow on the
 * first row and a full-width separator beneath. Bindings use DashboardFooterMenuItem property
 * names, so the row resolves them against that item as its binding context. Styles and the tint
 * color are read once, when the row is built; text and separator colors stay live through dynamic
 * resources.
 */
using CommunityToolkit.Maui.Behaviors;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Bradadex.Member.Mobile.Models.Dashboard;

namespace Bradadex.Member.Mobile.Controls;

public partial class DashboardFooterView : Border
{
	private sealed partial class FooterMenuItemTemplate
	{
		internal object LoadDataTemplate()
		{
			// The star column takes whatever width the fixed 24-unit arrow column leaves; the
			// second row holds only the separator.
			var container = new Grid
			{
				ColumnDefinitions = new ColumnDefinitionCollection(new ColumnDefinition(GridLength.Star), new ColumnDefinition(new GridLength(24.0))),
				ColumnSpacing = 8,
				RowDefinitions = new RowDefinitionCollection(new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Auto))
			};
			container.SetBinding(Element.AutomationIdProperty, nameof(DashboardFooterMenuItem.AutomationId));

			var tapGesture = new TapGestureRecognizer();
			tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, nameof(DashboardFooterMenuItem.Command));
			tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, nameof(DashboardFooterMenuItem.CommandParameter));
			// The recognizer sits on the whole grid, so a tap anywhere on the row runs the item's
			// command with its parameter.
			container.GestureRecognizers.Add(tapGesture);

			var titleLabel = new Label
			{
				Margin = new Thickness(16.0, 16.0, 0.0, 16.0),
				HorizontalOptions = LayoutOptions.StartAndExpand,
				Style = FindStaticResource("BodyText-Bold") as Style
			};
			Grid.SetRow(titleLabel, 0);
			Grid.SetColumn(titleLabel, 0);
			titleLabel.SetBinding(Label.TextProperty, "Title.Value");
			titleLabel.SetDynamicResource(Label.TextColorProperty, "Gray-80");
			container.Children.Add(titleLabel);

			var arrowImage = new Image
			{
				HorizontalOptions = LayoutOptions.Center,
				Source = "right_arrow",
				VerticalOptions = LayoutOptions.Center,
				WidthRequest = 24.0
			};
			Grid.SetRow(arrowImage, 0);
			Grid.SetColumn(arrowImage, 1);
			arrowImage.Behaviors.Add(new IconTintColorBehavior
			{
				TintColor = FindStaticResource("Primary") as Color
			});
			container.Children.Add(arrowImage);

			var separator = new BoxView
			{
				Margin = new Thickness(-16.0, 0.0),
				HeightRequest = 1.0
			};
			Grid.SetRow(separator, 1);
			Grid.SetColumn(separator, 0);
			Grid.SetColumnSpan(separator, 2);
			separator.SetDynamicResource(BoxView.ColorProperty, "Black-12");
			container.Children.Add(separator);

			return container;
		}

		private static object? FindStaticResource(string key)
		{
			// Gives null when there is no running application or the key is missing, so the
			// callers' casts leave the style or tint unset.
			return Application.Current != null && Application.Current.Resources.TryGetValue(key, out var value) ? value : null;
		}
	}
}
