/*
 * Builds the row view for each document in the document center list in code, and binds the page to
 * its view model. Each row is a padded grid with a new-item marker, the name and category text and
 * a date, followed by a thin divider. Tapping the grid runs the view model's download command with
 * that row's document as the parameter.
 */
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Maui.Views;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

public partial class DocumentCenterPage : FadePage
{
	#region Constructors
	public DocumentCenterPage(DocumentCenterViewModel viewModel, 
		IPopupService popupService): base(popupService)
	{
		InitializeComponent();

		BindingContext = viewModel;
	}
	#endregion

	#region Templates
	/// <summary>
	/// A new DataTemplate is created on each read, and it calls CreateDocumentItemView once per
	/// realized item, so rows never share view instances.
	/// </summary>
	private DataTemplate DocumentItemTemplate => new DataTemplate(CreateDocumentItemView);

	private View CreateDocumentItemView()
	{
		var tapGesture = new TapGestureRecognizer();
		// The row's binding context is the document item, so the command is found by walking up to
		// the nearest ancestor whose binding context is a DocumentCenterViewModel.
		tapGesture.SetBinding(TapGestureRecognizer.CommandProperty,
			new Binding("DownloadDocumentCommand",
				source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(DocumentCenterViewModel))));
		// The "." path passes the whole bound item, not one of its properties.
		tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("."));

		var newIcon = new Image
		{
			HeightRequest = 12d,
			HorizontalOptions = LayoutOptions.Center,
			Source = "new_icon",
			VerticalOptions = LayoutOptions.Center
		};
		Grid.SetRow(newIcon, 0);
		Grid.SetColumn(newIcon, 0);
		// When IsNew is false the icon is hidden, but column 0 keeps its fixed 12-unit width, so
		// names stay aligned across rows.
		newIcon.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsNew"));

		var nameLabel = new Label
		{
			FontSize = 16d,
			LineBreakMode = LineBreakMode.WordWrap,
			LineHeight = 1d,
			MaxLines = 2,
			Style = FindResource("Header-Small") as Style,
			VerticalOptions = LayoutOptions.Center
		};
		nameLabel.SetBinding(Label.TextProperty, new Binding("Name"));
		// A directly set TextColor takes precedence over any text color in the style applied
		// above.
		nameLabel.SetDynamicResource(Label.TextColorProperty, "Gray-900");

		var categoryLabel = new Label
		{
			Style = FindResource("BodyTextSmall") as Style,
			VerticalOptions = LayoutOptions.Center
		};
		categoryLabel.SetBinding(Label.TextProperty, new Binding("LocalizeDocumentCategory.Value"));

		var textStack = new VerticalStackLayout
		{
			Spacing = 0d,
			VerticalOptions = LayoutOptions.CenterAndExpand
		};
		Grid.SetColumn(textStack, 1);
		textStack.Children.Add(nameLabel);
		textStack.Children.Add(categoryLabel);

		var dateLabel = new Label
		{
			HorizontalOptions = LayoutOptions.End,
			VerticalOptions = LayoutOptions.Start
		};
		Grid.SetRow(dateLabel, 0);
		Grid.SetColumn(dateLabel, 2);
		dateLabel.SetDynamicResource(VisualElement.StyleProperty, "BodyTextSmall");
		dateLabel.SetBinding(Label.TextProperty,
			new Binding("CreatedDate",
				converter: FindResource("MessageDateConverter") as IValueConverter,
				converterParameter: "true"));

		var itemGrid = new Grid
		{
			Padding = new Thickness(20d, 16d, 16d, 16d),
			ColumnDefinitions =
			{
				new ColumnDefinition(new GridLength(12d)),
				new ColumnDefinition(GridLength.Star),
				new ColumnDefinition(GridLength.Auto)
			},
			ColumnSpacing = 12d,
			RowDefinitions =
			{
				new RowDefinition(GridLength.Auto)
			},
			RowSpacing = 0d
		};
		// For an item whose Id is 42, this gives "btn_DocumentCenter_DocumentItem_42", so each row
		// gets a distinct automation id.
		itemGrid.SetBinding(Element.AutomationIdProperty,
			new Binding("Id", stringFormat: "btn_DocumentCenter_DocumentItem_{0}"));
		// The tap is attached to the grid rather than the container, so the separator below it
		// does not respond to taps.
		itemGrid.GestureRecognizers.Add(tapGesture);
		itemGrid.Children.Add(newIcon);
		itemGrid.Children.Add(textStack);
		itemGrid.Children.Add(dateLabel);

		var separator = new BoxView
		{
			HeightRequest = 1d
		};
		separator.SetDynamicResource(BoxView.ColorProperty, "Gray-300");

		var container = new VerticalStackLayout
		{
			Spacing = 0d
		};
		container.Children.Add(itemGrid);
		container.Children.Add(separator);

		return container;
	}
	#endregion
}
