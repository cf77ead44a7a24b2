/*
 * Builds the provider sort-and-filter screen in code: it registers resources and styles, then lays
 * out language, name and gender filters bound to the view model, with Clear All and Apply buttons
 * below.
 */
using CommunityToolkit.Maui.Behaviors;
using CommunityToolkit.Maui.Converters;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Bradadex.Member.Mobile.Controls;
using Bradadex.Member.Mobile.Converters;
using Bradadex.Member.Mobile.Extensions.Localization;
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views.PrimaryCareProvider;
public partial class PCPSortAndFilterPage : FadePage
{
	private PCPSortAndFilterPage page;

	public PCPSortAndFilterPage(PCPSortAndFilterViewModel vm)
	{
		InitializeComponent();
		BindingContext = vm;
	}

	/// <summary>
	/// Each resource must be added before anything that looks it up, because FindResource returns
	/// null for a missing key.
	/// </summary>
	private void InitializeComponent()
	{
		page = this;
		SetValue(Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);
		Shell.SetNavBarIsVisible(this, false);

		Resources.Add("FocusEventArgsConverter", new FocusEventArgsConverter());
		Resources.Add("CheckedChangedEventArgsConverter", new CheckedChangedEventArgsConverter());

		var whiteBrush = new SolidColorBrush();
		whiteBrush.SetDynamicResource(SolidColorBrush.ColorProperty, "White");
		Resources.Add("WhiteBrush", whiteBrush);

		var blackBrush = new SolidColorBrush();
		blackBrush.SetDynamicResource(SolidColorBrush.ColorProperty, "Black");
		Resources.Add("BlackBrush", blackBrush);

		var redBrush = new SolidColorBrush();
		redBrush.SetDynamicResource(SolidColorBrush.ColorProperty, "Primary");
		Resources.Add("RedBrush", redBrush);

		var grayBrush = new SolidColorBrush();
		grayBrush.SetDynamicResource(SolidColorBrush.ColorProperty, "Gray-500");
		Resources.Add("GrayBrush", grayBrush);

		var radioButtonColorConverter = new BoolToObjectConverter
		{
			FalseObject = FindResource("GrayBrush"),
			TrueObject = FindResource("BlackBrush")
		};
		Resources.Add("RadioButtonColorConverter", radioButtonColorConverter);

		var radioButtonTemplate = new ControlTemplate(BuildRadioButtonTemplate);
		Resources.Add("RadioButtonTemplate", radioButtonTemplate);

		var radioButtonStyle = new Style(typeof(RadioButton));
		radioButtonStyle.Setters.Add(new Setter { Property = TemplatedView.ControlTemplateProperty, Value = FindResource("RadioButtonTemplate") });
		Resources.Add(radioButtonStyle);

		var titleStyle = new Style(typeof(Label))
		{
			BasedOn = FindResource("HeaderText") as Style
		};
		titleStyle.Setters.Add(new Setter { Property = Label.TextColorProperty, Value = FindResource("Gray-700") });
		titleStyle.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(0, 0, 0, 6) });
		Resources.Add("TitleStyle", titleStyle);

		var entryStyle = new Style(typeof(BorderlessEntry))
		{
			BasedOn = FindResource("BorderlessEntryStyle") as Style
		};
		entryStyle.Setters.Add(new Setter { Property = Entry.PlaceholderColorProperty, Value = FindResource("Gray-500") });
		Resources.Add("EntryStyle", entryStyle);

		var header = new HeaderView();
		header.SetValue(HeaderView.RightImageProperty, "cancel");
		header.SetBinding(HeaderView.RightImageCommandProperty, new Binding("BackCommand"));
		header.SetValue(HeaderView.ShowLeftImageProperty, false);
		header.SetValue(HeaderView.ShowRightImageProperty, true);
		header.SetBinding(HeaderView.TextProperty, Translate("Common_SortAndFilter"));

		var grid = new Grid
		{
			RowDefinitions =
			{
				new RowDefinition(GridLength.Star),
				new RowDefinition(GridLength.Auto)
			}
		};

		var scrollView = new ScrollView();
		Grid.SetRow(scrollView, 0);

		var content = new VerticalStackLayout { Padding = new Thickness(20) };

		var filterByLabel = new Label { Margin = new Thickness(0, 0, 0, 8) };
		filterByLabel.SetValue(VisualElement.StyleProperty, FindResource("BodyTextLarge-Bold"));
		filterByLabel.SetBinding(Label.TextProperty, Translate("PrimaryCareProvider_FilterBy"));
		filterByLabel.SetValue(Label.TextColorProperty, FindResource("Black-80"));
		content.Children.Add(filterByLabel);

		var languageComboBox = new ComboBox();
		languageComboBox.SetBinding(ComboBox.TitleProperty, Translate("PrimaryCareProvider_LanguageSpoken"));
		languageComboBox.SetValue(ComboBox.HighlightedColorProperty, FindResource("Primary"));
		languageComboBox.SetBinding(ComboBox.ItemsSourceProperty, new Binding("LanguageOptions"));
		languageComboBox.SetBinding(ComboBox.SelectedItemProperty, new Binding("SelectedLanguage", BindingMode.TwoWay));
		languageComboBox.SetValue(ComboBox.SelectedItemColorProperty, FindResource("Gray-900"));
		languageComboBox.SetValue(ComboBox.TitleStyleProperty, FindResource("TitleStyle"));
		var languageFocusBehavior = new EventToCommandBehavior();
		languageFocusBehavior.SetBinding(EventToCommandBehavior.CommandProperty, new Binding("LanguageDropDownFocusChangedCommand"));
		languageFocusBehavior.SetValue(EventToCommandBehavior.EventArgsConverterProperty, FindResource("FocusEventArgsConverter"));
		languageFocusBehavior.SetValue(EventToCommandBehavior.EventNameProperty, "Focused");
		languageComboBox.Behaviors.Add(languageFocusBehavior);
		content.Children.Add(languageComboBox);

		var firstNameEntry = new BradadexEntry();
		firstNameEntry.SetBinding(BradadexEntry.TitleProperty, Translate("PrimaryCareProvider_ProviderFirstName"));
		firstNameEntry.Margin = new Thickness(0, 20, 0, 0);
		firstNameEntry.SetValue(BradadexEntry.EntryStyleProperty, FindResource("EntryStyle"));
		firstNameEntry.SetBinding(BradadexEntry.InputFieldFocusChangedCommandProperty, new Binding("ProviderFirstNameFocusChangedCommand"));
		firstNameEntry.SetBinding(BradadexEntry.PlaceholderProperty, Translate("PrimaryCareProvider_FirstName"));
		firstNameEntry.SetValue(VisualElement.StyleProperty, FindResource("BRADADEXEntryStyle"));
		firstNameEntry.SetBinding(BradadexEntry.TextProperty, new Binding("ProviderFirstName"));
		firstNameEntry.SetValue(BradadexEntry.TitleStyleProperty, FindResource("TitleStyle"));
		var firstNameTextBehavior = new EventToCommandBehavior();
		firstNameTextBehavior.SetBinding(EventToCommandBehavior.CommandProperty, new Binding("ProviderFirstNameTextChangedCommand"));
		firstNameTextBehavior.SetValue(EventToCommandBehavior.EventNameProperty, "TextChanged");
		firstNameEntry.Behaviors.Add(firstNameTextBehavior);
		content.Children.Add(firstNameEntry);

		var lastNameEntry = new BradadexEntry();
		lastNameEntry.SetBinding(BradadexEntry.TitleProperty, Translate("PrimaryCareProvider_ProviderLastName"));
		lastNameEntry.Margin = new Thickness(0, 20, 0, 0);
		lastNameEntry.SetValue(BradadexEntry.EntryStyleProperty, FindResource("EntryStyle"));
		lastNameEntry.SetBinding(BradadexEntry.ErrorsSourceProperty, new Binding("ProviderLastName.Errors"));
		lastNameEntry.SetBinding(BradadexEntry.InputFieldFocusChangedCommandProperty, new Binding("ProviderLastNameFocusChangedCommand"));
		lastNameEntry.SetBinding(BradadexEntry.IsValidProperty, new Binding("ProviderLastName.IsValid"));
		lastNameEntry.SetBinding(BradadexEntry.PlaceholderProperty, Translate("PrimaryCareProvider_LastName"));
		lastNameEntry.SetValue(VisualElement.StyleProperty, FindResource("BRADADEXEntryStyle"));
		lastNameEntry.SetBinding(BradadexEntry.TextProperty, new Binding("ProviderLastName.Value"));
		lastNameEntry.SetValue(BradadexEntry.TitleStyleProperty, FindResource("TitleStyle"));
		var lastNameTextBehavior = new EventToCommandBehavior();
		lastNameTextBehavior.SetBinding(EventToCommandBehavior.CommandProperty, new Binding("ProviderLastNameTextChangedCommand"));
		lastNameTextBehavior.SetValue(EventToCommandBehavior.EventNameProperty, "TextChanged");
		lastNameEntry.Behaviors.Add(lastNameTextBehavior);
		content.Children.Add(lastNameEntry);

		var genderLabel = new Label { Margin = new Thickness(0, 20, 0, 0) };
		genderLabel.SetValue(VisualElement.StyleProperty, FindResource("TitleStyle"));
		genderLabel.SetBinding(Label.TextProperty, Translate("PrimaryCareProvider_Gender"));
		content.Children.Add(genderLabel);

		var genderOptions = new VerticalStackLayout { Margin = new Thickness(12, 0, 0, 0) };
		genderOptions.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("GenderOptions"));
		genderOptions.Spacing = 0;
		BindableLayout.SetItemTemplate(genderOptions, new DataTemplate(BuildGenderItemTemplate));
		content.Children.Add(genderOptions);

		scrollView.Content = content;
		grid.Children.Add(scrollView);

		var footer = new VerticalStackLayout
		{
			Padding = new Thickness(16, 8),
			Spacing = 8
		};
		Grid.SetRow(footer, 1);

		var clearAllButton = new Button
		{
			Margin = new Thickness(0, 8, 0, 0),
			Padding = new Thickness(0)
		};
		clearAllButton.SetBinding(Button.CommandProperty, new Binding("ClearAllCommand"));
		clearAllButton.HeightRequest = 48;
		clearAllButton.HorizontalOptions = LayoutOptions.Fill;
		clearAllButton.SetValue(VisualElement.StyleProperty, FindResource("BtnSecondary"));
		clearAllButton.SetBinding(Button.TextProperty, Translate("PrimaryCareProvider_ClearAll"));
		clearAllButton.VerticalOptions = LayoutOptions.Fill;
		footer.Children.Add(clearAllButton);

		var applyButton = new Button { Padding = new Thickness(0) };
		applyButton.SetBinding(Button.CommandProperty, new Binding("ApplyCommand"));
		applyButton.HeightRequest = 48;
		applyButton.HorizontalOptions = LayoutOptions.Fill;
		applyButton.SetValue(VisualElement.StyleProperty, FindResource("BtnPrimary"));
		applyButton.SetBinding(Button.TextProperty, Translate("PrimaryCareProvider_Apply"));
		applyButton.VerticalOptions = LayoutOptions.Fill;
		footer.Children.Add(applyButton);

		grid.Children.Add(footer);

		Content = new BaseView
		{
			Header = header,
			Body = grid
		};
	}

	private static BindingBase Translate(string key)
	{
		return ((IMarkupExtension<BindingBase>)new TranslateExtension { Source = key }).ProvideValue(null);
	}

	/// <summary>
	/// Looks in the page's own resources first, then in the application's, and returns null when
	/// neither has the key.
	/// </summary>
	private object FindResource(string key)
	{
		if (Resources.TryGetValue(key, out var value))
			return value;
		if (Application.Current != null && Application.Current.Resources.TryGetValue(key, out value))
			return value;
		return null;
	}
}
