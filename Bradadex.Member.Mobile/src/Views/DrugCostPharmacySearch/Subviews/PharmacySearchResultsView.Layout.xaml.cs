/*
 * Builds the pharmacy results view in code: a map of pharmacy pins, a heading reading
 * found-count-near-zip, a pharmacy list, an error line and a save button. The list uses a
 * platform-specific control with a scroll behaviour that keeps SelectedPharmacy visible.
 */
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Maps;
using Bradadex.Member.Mobile.Behavior;
using Bradadex.Member.Mobile.Controls.Map;
using Bradadex.Member.Mobile.Extensions.Localization;
using MauiMap = Microsoft.Maui.Controls.Maps.Map;

namespace Bradadex.Member.Mobile.Views.DrugCostPharmacySearch.Subviews;

public partial class PharmacySearchResultsView : ContentView
{
	/// <summary>
	/// Only Android and iOS get a list; on any other platform the border's content stays null.
	/// </summary>
	private void InitializeComponent()
	{
		PharmacySearchResults = this;

		var grid = new Grid
		{
			RowDefinitions = new RowDefinitionCollection(
				new RowDefinition(GridLength.Star),
				new RowDefinition(GridLength.Auto),
				new RowDefinition(GridLength.Star),
				new RowDefinition(GridLength.Auto),
				new RowDefinition(GridLength.Auto)),
			RowSpacing = 0
		};
		grid.SetBinding(VisualElement.IsVisibleProperty, "PharmaciesAvailable");

		// Map with the pharmacy pins
		var map = new BradadexMap();
		Grid.SetRow(map, 0);
		map.SetBinding(MauiMap.ItemsSourceProperty, "Pharmacies");
		map.SetValue(MauiMap.MapTypeProperty, MapType.Street);
		map.SetBinding(BradadexMap.RegionProperty, "CenterPosition");
		map.SetValue(MauiMap.ItemTemplateProperty, new DataTemplate(LoadMapPinTemplate));
		grid.Children.Add(map);

		// Heading with the result count and the searched zip code
		var zipCodeSpan = new Span { Style = (Style)StaticResource("Nav-TitleSpans") };
		zipCodeSpan.SetBinding(Span.TextProperty, "ZipCode");
		zipCodeSpan.SetDynamicResource(Span.TextColorProperty, "Primary");

		var countSpan = new Span { Style = (Style)StaticResource("Nav-TitleSpans") };
		countSpan.SetBinding(Span.TextProperty, new Binding("Pharmacies.Count", BindingMode.OneWay));

		var weFoundSpan = new Span { Style = (Style)StaticResource("Nav-TitleSpans") };
		weFoundSpan.SetBinding(Span.TextProperty, Translate("DrugCostPharmacySearch_WeFound"));

		var resultsNearSpan = new Span { Style = (Style)StaticResource("Nav-TitleSpans") };
		resultsNearSpan.SetBinding(Span.TextProperty, Translate("DrugCostPharmacySearch_ResultsNear"));

		var formattedTitle = new FormattedString();
		formattedTitle.Spans.Add(weFoundSpan);
		formattedTitle.Spans.Add(new Span { Style = (Style)StaticResource("Nav-TitleSpans"), Text = " " });
		formattedTitle.Spans.Add(countSpan);
		formattedTitle.Spans.Add(new Span { Style = (Style)StaticResource("Nav-TitleSpans"), Text = " " });
		formattedTitle.Spans.Add(resultsNearSpan);
		formattedTitle.Spans.Add(new Span { Style = (Style)StaticResource("Nav-TitleSpans"), Text = " " });
		formattedTitle.Spans.Add(zipCodeSpan);

		var titleLabel = new Label
		{
			Margin = new Thickness(0, 16),
			FontAttributes = FontAttributes.Bold,
			HorizontalTextAlignment = TextAlignment.Center,
			Style = (Style)StaticResource("Nav-Title"),
			FormattedText = formattedTitle
		};
		Grid.SetRow(titleLabel, 1);
		grid.Children.Add(titleLabel);

		// Pharmacy list, per platform
		var border = new Border
		{
			Margin = new Thickness(-1, 0),
			StrokeShape = new Rectangle(),
			StrokeThickness = 1
		};
		Grid.SetRow(border, 2);
		border.SetDynamicResource(Border.StrokeProperty, "Gray-300");

		View platformList = null;
		if (DeviceInfo.Platform == DevicePlatform.Android)
		{
			var stackLayout = new VerticalStackLayout();
			stackLayout.SetBinding(BindableLayout.ItemsSourceProperty, "Pharmacies");
			stackLayout.SetValue(BindableLayout.ItemTemplateProperty, new DataTemplate(LoadPharmacyListItemTemplate));

			var scrollView = new ScrollView();
			scrollView.SetValue(ScrollViewScrollToBehavior.ScrollToAnimatedProperty, false);
			scrollView.SetBinding(ScrollViewScrollToBehavior.ScrollToItemProperty, "SelectedPharmacy");
			scrollView.SetValue(ScrollViewScrollToBehavior.ScrollToPositionProperty, ScrollToPosition.MakeVisible);
			scrollView.Content = stackLayout;

			platformList = scrollView;
		}
		else if (DeviceInfo.Platform == DevicePlatform.iOS)
		{
			var collectionView = new CollectionView();
			collectionView.SetValue(CollectionViewScrollToBehavior.ScrollToAnimateProperty, false);
			collectionView.SetBinding(CollectionViewScrollToBehavior.ScrollToItemProperty, "SelectedPharmacy");
			collectionView.SetValue(CollectionViewScrollToBehavior.ScrollToPositionProperty, ScrollToPosition.MakeVisible);
			collectionView.SetBinding(ItemsView.ItemsSourceProperty, "Pharmacies");
			collectionView.SetValue(ItemsView.ItemTemplateProperty, new DataTemplate(LoadPharmacyCollectionItemTemplate));

			platformList = collectionView;
		}

		border.Content = platformList;
		grid.Children.Add(border);

		// Error message shown when no pharmacy is selected
		var errorLabel = new Label
		{
			Margin = new Thickness(20, 5, 0, -6),
			Style = (Style)StaticResource("BodyText"),
			TextColor = (Color)StaticResource("AlertError-400")
		};
		Grid.SetRow(errorLabel, 3);
		errorLabel.SetBinding(VisualElement.IsVisibleProperty, "ShowErrorMessage");
		errorLabel.SetBinding(Label.TextProperty, Translate("DrugCostPharmacySearch_Select"));
		grid.Children.Add(errorLabel);

		// Save button
		var selectButton = new Button
		{
			Margin = new Thickness(16),
			CornerRadius = 8,
			Style = (Style)StaticResource("BtnPrimaryWithDisable")
		};
		Grid.SetRow(selectButton, 4);
		selectButton.SetBinding(Button.CommandProperty, new Binding("SavePharmacyCommand", BindingMode.OneWay));
		selectButton.SetBinding(Button.TextProperty, Translate("DrugCostPharmacySearch_SelectPharmacy"));
		grid.Children.Add(selectButton);

		Content = grid;
	}

	/// <summary>
	/// Looks keys up only in application resources; a missing key throws.
	/// </summary>
	private static object StaticResource(string key)
	{
		// The `!` only silences the compiler; a null Application.Current still throws.
		return Application.Current!.Resources[key];
	}

	/// <summary>
	/// Builds the binding directly from TranslateExtension instead of through XAML, so ProvideValue
	/// gets no service provider.
	/// </summary>
	private static BindingBase Translate(string key)
	{
		var extension = new TranslateExtension { Source = key };
		// ProvideValue receives null as its service provider.
		return ((IMarkupExtension<BindingBase>)extension).ProvideValue(null!);
	}
}
