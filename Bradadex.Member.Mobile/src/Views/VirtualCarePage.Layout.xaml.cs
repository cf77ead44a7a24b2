/*
 * Builds the virtual care menu page in code: a header with a back command, then a scrolling grid
 * whose top row stacks the option cards, the plain option rows and the summaries link, and whose
 * bottom row holds a divider and the disclaimer. Nearly every piece is wrapped in a LoadableView
 * bound to IsVirtualCareLoading, so the whole menu shimmers while the view model loads. Cards and
 * option rows all send GoToNextVirtualCarePageCommand a fixed page name. Several of them show only
 * when view model flags allow.
 */
using CommunityToolkit.Maui.Behaviors;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Bradadex.Member.Mobile.Controls;
using Bradadex.Member.Mobile.Extensions.Localization;

namespace Bradadex.Member.Mobile.Views;

public partial class VirtualCarePage : FadePage
{
    /// <summary>
    /// Set to this at the start of InitializeComponent and registered as "page" in the name scope.
    /// </summary>
    private VirtualCarePage page;
    /// <summary>
    /// The content grid; the constructor replaces its Resources with Shell.Current.Resources after
    /// InitializeComponent returns.
    /// </summary>
    private Grid layout;

    /// <summary>
    /// Tells nullable analysis that page is non-null once this method returns.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.MemberNotNull("page")]
    private void InitializeComponent()
    {
        page = this;
        var nameScope = global::Microsoft.Maui.Controls.Internals.NameScope.GetNameScope(this) ?? new global::Microsoft.Maui.Controls.Internals.NameScope();
        global::Microsoft.Maui.Controls.Internals.NameScope.SetNameScope(this, nameScope);
        nameScope.RegisterName("page", this);
        if (page.StyleId == null) page.StyleId = "page";

        page.SetValue(global::Microsoft.Maui.Controls.Element.AutomationIdProperty, """
            pg_VirtualCare
            """);
        page.SetValue(global::Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);
        page.SetValue(global::Microsoft.Maui.Controls.Shell.NavBarIsVisibleProperty, false);
        page.Resources.Add("IsAnyTrueMultiConverter", new global::Bradadex.Member.Mobile.Converters.IsAnyTrueMultiConverter());

        // Header
        var header = new HeaderView();
        header.SetValue(HeaderView.LeftImageAutomationIdProperty, "btn_VirtualCare_Back");
        header.SetBinding(HeaderView.LeftImageCommandProperty, new Binding("BackCommand"));
        header.SetBinding(HeaderView.TextProperty, Translate("VirtualCare_PageTitle"));

        var baseView = new BaseView();
        baseView.Header = header;

        var scrollView = new ScrollView
        {
            HorizontalOptions = LayoutOptions.Fill,
            VerticalOptions = LayoutOptions.Fill
        };

        var contentGrid = layout = new Grid
        {
            Padding = new Thickness(20, 30),
            RowDefinitions =
            {
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Star)
            },
            RowSpacing = 8,
            VerticalOptions = LayoutOptions.Fill
        };
        contentGrid.SetDynamicResource(VisualElement.BackgroundColorProperty, "White");

        var options = new VerticalStackLayout { Spacing = 8 };
        options.SetValue(Grid.RowProperty, 0);

        // Select option title
        var selectOptionLoadable = new LoadableView { HorizontalOptions = LayoutOptions.StartAndExpand };
        selectOptionLoadable.SetBinding(LoadableView.IsLoadingProperty, new Binding("IsVirtualCareLoading"));
        selectOptionLoadable.SetValue(LoadableView.OverrideHeightProperty, 34d);
        selectOptionLoadable.SetValue(LoadableView.OverrideWidthProperty, 245d);
        var selectOptionLabel = new Label { FontSize = 22 };
        selectOptionLabel.SetBinding(VisualElement.IsVisibleProperty, InvertedBinding("IsLoading"));
        selectOptionLabel.SetDynamicResource(VisualElement.StyleProperty, "HeaderText");
        selectOptionLabel.SetBinding(Label.TextProperty, Translate("VirtualCare_Top_SelectOption"));
        selectOptionLabel.SetDynamicResource(Label.TextColorProperty, "Primary");
        selectOptionLoadable.SetValue(LoadableView.BaseControlProperty, selectOptionLabel);
        options.Children.Add(selectOptionLoadable);

        // Anywhere text
        var anywhereLoadable = new LoadableView
        {
            Margin = new Thickness(0, -2, 0, 0),
            HorizontalOptions = LayoutOptions.FillAndExpand
        };
        anywhereLoadable.SetBinding(LoadableView.IsLoadingProperty, new Binding("IsVirtualCareLoading"));
        anywhereLoadable.SetValue(LoadableView.OverrideHeightProperty, 20d);
        var anywhereLabel = new Label();
        anywhereLabel.SetBinding(VisualElement.IsVisibleProperty, InvertedBinding("IsVirtualCareLoading"));
        anywhereLabel.LineHeight = 1.2;
        anywhereLabel.SetDynamicResource(VisualElement.StyleProperty, "BodyText");
        anywhereLabel.SetBinding(Label.TextProperty, Translate("VirtualCare_Top_AnywhereText"));
        anywhereLoadable.SetValue(LoadableView.BaseControlProperty, anywhereLabel);
        options.Children.Add(anywhereLoadable);

        // Placeholder line
        var placeholderLoadable = new LoadableView
        {
            Margin = new Thickness(0, -2, 0, 12),
            HorizontalOptions = LayoutOptions.StartAndExpand
        };
        placeholderLoadable.SetBinding(LoadableView.IsLoadingProperty, new Binding("IsVirtualCareLoading"));
        placeholderLoadable.SetValue(LoadableView.OverrideHeightProperty, 20d);
        placeholderLoadable.SetValue(LoadableView.OverrideWidthProperty, 230d);
        placeholderLoadable.SetValue(LoadableView.BaseControlProperty, new BoxView());
        options.Children.Add(placeholderLoadable);

        // Cards
        var urgentCareCard = CreateCard(
            "VirtualCare_Card_UrgentCare_Text",
            "Urgent Care",
            "VirtualCare_Card_UrgentCare_Header",
            "urgentcare",
            50,
            "AlertWarning-50",
            "VirtualCare_Pill_PhoneCall",
            "VirtualCare_Card_ResponseTime_20min");
        options.Children.Add(urgentCareCard);

        var everydayCard = CreateCard(
            "VirtualCare_Card_Everyday_Text",
            "Everyday Health Care",
            "VirtualCare_Card_Everyday_Header",
            "everydaycare",
            45,
            "AlertInfo-50",
            "VirtualCare_Pill_Message",
            "VirtualCare_Card_ResponseTime_2hr");
        options.Children.Add(everydayCard);

        var behavioralCard = CreateCard(
            "VirtualCare_Card_Behavioral_Text",
            "Behavioral Health Care",
            "VirtualCare_Card_Behavioral_Header",
            "behavioralcare",
            50,
            "Primary-Pill",
            "VirtualCare_Pill_VideoAppointment",
            "VirtualCare_Card_ResponseTime_7_28days");
        behavioralCard.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShouldSeeBehavioralHealth"));
        options.Children.Add(behavioralCard);

        var pediatricCard = CreateCard(
            "VirtualCare_Card_Pediatric_Text",
            "Pediatric & Adolescent Care",
            "VirtualCare_Card_Pediatric_Header",
            "pediatriccare",
            45,
            "AlertWarning-50",
            "VirtualCare_Pill_PhoneCall",
            "VirtualCare_Card_ResponseTime_20min");
        pediatricCard.SetBinding(VisualElement.IsVisibleProperty, InvertedBinding("IsEighteenPlusNonSpouseDependent"));
        options.Children.Add(pediatricCard);

        // Pregnancy doula support
        var pregnancyLoadable = new LoadableView();
        pregnancyLoadable.SetValue(LoadableView.CornerRadiusProperty, 6f);
        pregnancyLoadable.SetBinding(LoadableView.IsLoadingProperty, new Binding("IsVirtualCareLoading"));
        pregnancyLoadable.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShouldSeePregnancyDoulaSupport"));
        pregnancyLoadable.SetValue(LoadableView.OverrideHeightProperty, 82d);
        var pregnancyBorder = new Border { AutomationId = "btn_VirtualCare_PregnancyDoulaSupport" };
        pregnancyBorder.SetValue(VisualElement.StyleProperty, FindResource("CardBorder"));
        pregnancyBorder.GestureRecognizers.Add(CreateOptionTap("Pregnancy Doula Support"));
        var pregnancyLabel = new Label { FontSize = 18, LineHeight = 1.2 };
        pregnancyLabel.SetValue(VisualElement.StyleProperty, FindResource("Header-Small"));
        pregnancyLabel.SetBinding(Label.TextProperty, Translate("VirtualCare_PregnancyDoulaSupport_Header"));
        pregnancyLabel.SetValue(Label.TextColorProperty, FindResource("Primary"));
        pregnancyBorder.Content = CreateOptionGrid("person_pregnant", pregnancyLabel);
        pregnancyLoadable.SetValue(LoadableView.BaseControlProperty, pregnancyBorder);
        options.Children.Add(pregnancyLoadable);

        // Menopause care
        var menopauseLoadable = new LoadableView();
        menopauseLoadable.SetValue(LoadableView.CornerRadiusProperty, 6f);
        menopauseLoadable.SetBinding(LoadableView.IsLoadingProperty, new Binding("IsVirtualCareLoading"));
        menopauseLoadable.SetValue(LoadableView.OverrideHeightProperty, 82d);
        var menopauseBorder = new Border { AutomationId = "btn_VirtualCare_MenopauseCare" };
        menopauseBorder.SetValue(VisualElement.StyleProperty, FindResource("CardBorder"));
        menopauseBorder.GestureRecognizers.Add(CreateOptionTap("Menopause Care"));
        var menopauseLabel = new Label { FontSize = 18, HorizontalOptions = LayoutOptions.Fill, LineHeight = 1.2 };
        menopauseLabel.SetValue(VisualElement.StyleProperty, FindResource("Header-Small"));
        menopauseLabel.SetBinding(Label.TextProperty, Translate("VirtualCare_Card_Menopause_Header"));
        menopauseLabel.SetValue(Label.TextColorProperty, FindResource("Primary"));
        menopauseBorder.Content = CreateOptionGrid("hands_holding_heart", menopauseLabel);
        menopauseLoadable.SetValue(LoadableView.BaseControlProperty, menopauseBorder);
        options.Children.Add(menopauseLoadable);

        // Nutrition and diet
        var nutritionLoadable = new LoadableView();
        nutritionLoadable.SetValue(LoadableView.CornerRadiusProperty, 6f);
        nutritionLoadable.SetBinding(LoadableView.IsLoadingProperty, new Binding("IsVirtualCareLoading"));
        nutritionLoadable.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShouldSeeNutritionAndDiet"));
        nutritionLoadable.SetValue(LoadableView.OverrideHeightProperty, 82d);
        var nutritionBorder = new Border { AutomationId = "btn_VirtualCare_NutritionAndDiet" };
        nutritionBorder.SetDynamicResource(VisualElement.StyleProperty, "CardBorder");
        nutritionBorder.GestureRecognizers.Add(CreateOptionTap("Nutrition and Diet"));
        var nutritionLabel = new Label { FontSize = 18, LineHeight = 1.2 };
        nutritionLabel.SetDynamicResource(VisualElement.StyleProperty, "Header-Small");
        nutritionLabel.SetBinding(Label.TextProperty, Translate("VirtualCare_Card_Nutrition_Diet_Header"));
        nutritionLabel.SetDynamicResource(Label.TextColorProperty, "Primary");
        nutritionBorder.Content = CreateOptionGrid("nutrition_diet", nutritionLabel);
        nutritionLoadable.SetValue(LoadableView.BaseControlProperty, nutritionBorder);
        options.Children.Add(nutritionLoadable);

        // Summaries link
        var summariesLoadable = new LoadableView();
        summariesLoadable.SetValue(LoadableView.OverrideHeightProperty, 48d);
        var summariesLoading = new MultiBinding
        {
            Converter = (IMultiValueConverter)FindResource("IsAnyTrueMultiConverter"),
            Bindings =
            {
                new Binding("IsVirtualCareLoading"),
                InvertedBinding("IsValidSessionActive")
            }
        };
        summariesLoadable.SetBinding(LoadableView.IsLoadingProperty, summariesLoading);

        var summariesGrid = new Grid
        {
            AutomationId = "btn_VirtualCare_Summaries",
            Padding = new Thickness(4, 16),
            ColumnDefinitions =
            {
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Auto)
            },
            RowDefinitions =
            {
                new RowDefinition(GridLength.Auto)
            }
        };
        var summariesVisible = new MultiBinding
        {
            Converter = (IMultiValueConverter)FindResource("AllTrueConverter"),
            Bindings =
            {
                InvertedBinding("IsVirtualCareLoading"),
                new Binding("IsValidSessionActive")
            }
        };
        summariesGrid.SetBinding(VisualElement.IsVisibleProperty, summariesVisible);

        var summariesTap = new TapGestureRecognizer();
        summariesTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("HandleSummariesNavigationCommand"));
        summariesTap.SetBinding(TapGestureRecognizer.CommandParameterProperty, Translate("VirtualCare_Member_Select_Summary_Text"));
        summariesGrid.GestureRecognizers.Add(summariesTap);

        var summariesLabel = new Label();
        summariesLabel.SetValue(Grid.ColumnProperty, 0);
        summariesLabel.SetDynamicResource(VisualElement.StyleProperty, "IconMediumLabelStyle");
        summariesLabel.SetBinding(Label.TextProperty, Translate("VirtualCare_SummariesLink"));
        summariesGrid.Children.Add(summariesLabel);

        var summariesArrow = new Image
        {
            HeightRequest = 24,
            HorizontalOptions = LayoutOptions.End,
            Source = "right_arrow",
            VerticalOptions = LayoutOptions.Center,
            WidthRequest = 24
        };
        summariesArrow.SetValue(Grid.ColumnProperty, 1);
        var arrowTint = new IconTintColorBehavior();
        arrowTint.SetValue(IconTintColorBehavior.TintColorProperty, FindResource("Primary"));
        summariesArrow.Behaviors.Add(arrowTint);
        summariesGrid.Children.Add(summariesArrow);

        summariesLoadable.SetValue(LoadableView.BaseControlProperty, summariesGrid);
        options.Children.Add(summariesLoadable);
        contentGrid.Children.Add(options);

        // Disclaimer
        var footer = new VerticalStackLayout { VerticalOptions = LayoutOptions.End };
        footer.SetValue(Grid.RowProperty, 1);

        var divider = new BoxView
        {
            Margin = new Thickness(-20, 0, -20, 0),
            HeightRequest = 1
        };
        divider.SetDynamicResource(VisualElement.BackgroundColorProperty, "Gray-300");
        footer.Children.Add(divider);

        var disclaimerLoadable = new LoadableView { VerticalOptions = LayoutOptions.End };
        disclaimerLoadable.SetValue(LoadableView.OverrideHeightProperty, 60d);
        var disclaimerLoading = new MultiBinding
        {
            Converter = (IMultiValueConverter)FindResource("IsAnyTrueMultiConverter"),
            Bindings =
            {
                new Binding("IsVirtualCareLoading"),
                InvertedBinding("IsValidSessionActive")
            }
        };
        disclaimerLoadable.SetBinding(LoadableView.IsLoadingProperty, disclaimerLoading);

        var disclaimerLabel = new Label { Padding = new Thickness(0, 24, 0, 20) };
        disclaimerLabel.SetDynamicResource(VisualElement.StyleProperty, "BodyTextXSmall");
        disclaimerLabel.SetBinding(Label.TextProperty, Translate("VirtualCare_Member_Disclaimer_Text"));
        disclaimerLabel.SetDynamicResource(Label.TextColorProperty, "Gray-500");
        disclaimerLoadable.SetValue(LoadableView.BaseControlProperty, disclaimerLabel);
        footer.Children.Add(disclaimerLoadable);
        contentGrid.Children.Add(footer);

        scrollView.Content = contentGrid;
        baseView.Body = scrollView;
        page.SetValue(ContentPage.ContentProperty, baseView);
    }

    /// <summary>
    /// Every text is a localized binding from its key, and loading follows IsVirtualCareLoading;
    /// for example the urgent care card gets icon urgentcare at size 50 and the AlertWarning-50
    /// pill color.
    /// </summary>
    private static VirtualCareCard CreateCard(
        string descriptionKey,
        string destinationPage,
        string headerKey,
        string icon,
        int iconSize,
        string pillColorKey,
        string pillTextKey,
        string responseTimeKey)
    {
        var card = new VirtualCareCard();
        card.SetBinding(VirtualCareCard.CardClickedProperty, new Binding("GoToNextVirtualCarePageCommand"));
        card.SetBinding(VirtualCareCard.DescriptionTextProperty, Translate(descriptionKey));
        // The destination string is set once per card rather than bound; cards and option taps
        // send GoToNextVirtualCarePageCommand a fixed page name.
        card.SetValue(VirtualCareCard.DestinationPageProperty, destinationPage);
        card.SetBinding(VirtualCareCard.HeaderTextProperty, Translate(headerKey));
        card.SetValue(VirtualCareCard.IconProperty, icon);
        card.SetValue(VirtualCareCard.IconSizeProperty, iconSize);
        card.SetBinding(VirtualCareCard.IsLoadingProperty, new Binding("IsVirtualCareLoading"));
        // A dynamic resource, so the pill follows later changes to that key instead of reading it
        // once as FindResource does.
        card.SetDynamicResource(VirtualCareCard.PillColorProperty, pillColorKey);
        card.SetBinding(VirtualCareCard.PillTextProperty, Translate(pillTextKey));
        card.SetBinding(VirtualCareCard.ResponseTimeTextProperty, Translate(responseTimeKey));
        return card;
    }

    /// <summary>
    /// A new recognizer per call, one for each plain option border.
    /// </summary>
    private static TapGestureRecognizer CreateOptionTap(string destinationPage)
    {
        var tap = new TapGestureRecognizer();
        tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("GoToNextVirtualCarePageCommand"));
        // The parameter is a fixed page name; it must match what GoToNextVirtualCarePageCommand
        // expects.
        tap.SetValue(TapGestureRecognizer.CommandParameterProperty, destinationPage);
        return tap;
    }

    private static Grid CreateOptionGrid(string icon, Label label)
    {
        // The first column is fixed at 42 to match the 42x42 icon, so labels line up across every
        // option.
        var grid = new Grid
        {
            Padding = new Thickness(32, 20),
            ColumnDefinitions =
            {
                new ColumnDefinition(new GridLength(42)),
                new ColumnDefinition(GridLength.Star)
            },
            ColumnSpacing = 20
        };

        var image = new Image
        {
            HeightRequest = 42,
            HorizontalOptions = LayoutOptions.End,
            Source = icon,
            WidthRequest = 42
        };
        image.SetValue(Grid.ColumnProperty, 0);
        grid.Children.Add(image);

        label.SetValue(Grid.ColumnProperty, 1);
        grid.Children.Add(label);
        return grid;
    }

    /// <summary>
    /// ProvideValue gets a null service provider, so this works only while TranslateExtension needs
    /// no services to build its binding.
    /// </summary>
    private static BindingBase Translate(string key)
        => ((IMarkupExtension<BindingBase>)new TranslateExtension { Source = key }).ProvideValue(null!);

    /// <summary>
    /// The converter is looked up at call time, so InvertedBoolConverter must be resolvable from
    /// page or application resources.
    /// </summary>
    private Binding InvertedBinding(string path)
        => new Binding(path, converter: (IValueConverter)FindResource("InvertedBoolConverter"));

    private object FindResource(string key)
    {
        // IsAnyTrueMultiConverter is found here only because InitializeComponent adds it to page
        // resources before its first lookup.
        if (Resources.TryGetValue(key, out var value))
            return value;

        if (Application.Current is not null && Application.Current.Resources.TryGetValue(key, out value))
            return value;

        // Page resources are checked first, then application resources; a key missing from both
        // throws, so every key passed here must exist before InitializeComponent runs.
        throw new KeyNotFoundException($"StaticResource not found for key {key}");
    }
}
