/*
 * Builds the purse balance card in code: a segmented control lists Expenses, and its selected item
 * becomes the binding context for the balance labels, progress bar and expander beneath it.
 */
using CommunityToolkit.Maui.Converters;
using CommunityToolkit.Maui.Views;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Controls.Xaml;
using Bradadex.Member.Mobile.Controls;
using Bradadex.Member.Mobile.Converters;
using Bradadex.Member.Mobile.Extensions.Localization;
using Bradadex.Member.Mobile.Models;

namespace Bradadex.Member.Mobile.Views.BenefitsAndCoverage.Subviews;

public partial class MyPurseBalanceCard : ContentView
{
    /// <summary>
    /// Resource keys are looked up in this view's resources first and fall back to the
    /// application's resources.
    /// </summary>
    private void InitializeComponent()
    {
        object FromResources(string key) =>
            Resources.TryGetValue(key, out var value) ? value : Application.Current!.Resources[key];

        static BindingBase Translate(TranslateExtension extension) =>
            ((IMarkupExtension<BindingBase>)extension).ProvideValue(null!);

        myPurseBalanceCard = this;
        StyleId ??= "myPurseBalanceCard";

        var isListCountMultipleConverter = new IsListCountMultipleConverter();
        var isExpandedConverter = new BoolToObjectConverter
        {
            FalseObject = "expander_closed",
            TrueObject = "expander_open"
        };
        var currencyConverter = new CurrencyConverter();
        var progressPercentageConverter = new ProgressPercentageConverter();
        var expenseTypeProgressBarColorConverter = new ExpenseTypeProgressBarColorConverter();

        Resources.Add("IsListCountMultipleConverter", isListCountMultipleConverter);
        Resources.Add("IsExpandedConverter", isExpandedConverter);
        Resources.Add("CurrencyConverter", currencyConverter);
        Resources.Add("ProgressPercentageConverter", progressPercentageConverter);
        Resources.Add("ExpenseTypeSegmentTitleConverter", new ExpenseTypeSegmentTitleConverter());
        Resources.Add("ExpenseTypeProgressBarColorConverter", expenseTypeProgressBarColorConverter);

        var expenseTypeSegmentedControlTemplate = new ControlTemplate(LoadDataTemplate);
        Resources.Add("ExpenseTypeSegmentedControlTemplate", expenseTypeSegmentedControlTemplate);

        var cardBorder = new Border
        {
            Margin = new Thickness(1),
            BindingContext = this,
            StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(8, 8, 8, 8) },
            StrokeThickness = 1
        };
        cardBorder.SetValue(VisualElement.BackgroundColorProperty, FromResources("White"));
        cardBorder.SetValue(Border.StrokeProperty, FromResources("Gray-300"));

        var cardShadow = new Shadow
        {
            Opacity = 0.1f,
            Radius = 2,
            Offset = new Point(-1, 2)
        };
        cardShadow.SetDynamicResource(Shadow.BrushProperty, "Black");
        cardBorder.Shadow = cardShadow;

        var cardStackLayout = new VerticalStackLayout
        {
            Spacing = 0,
            VerticalOptions = LayoutOptions.Center
        };

        segmentControl = new SegmentedControl
        {
            StyleId = "segmentControl",
            HeightRequest = 48
        };
        segmentControl.SetValue(SegmentedControl.BackgroundColorProperty, FromResources("Gray-100"));
        segmentControl.SetValue(SegmentedControl.CornerRadiusProperty, new CornerRadius(0));
        segmentControl.SetValue(SegmentedControl.DisplayControlTemplateProperty, expenseTypeSegmentedControlTemplate);
        segmentControl.SetBinding(IsVisibleProperty, nameof(Expenses), converter: isListCountMultipleConverter);
        segmentControl.SetBinding(SegmentedControl.ItemsSourceProperty, nameof(Expenses));
        segmentControl.SetValue(SegmentedControl.SelectedBackgroundColorProperty, FromResources("Primary"));
        segmentControl.SelectedItemChanged += SegmentControl_SelectedItemChanged;

        cardStackLayout.Children.Add(segmentControl);

        var selectedExpenseStackLayout = new VerticalStackLayout();
        selectedExpenseStackLayout.SetBinding(BindingContextProperty, new Binding("SelectedItem", source: segmentControl));

        var expenseSummaryGrid = new Grid
        {
            Margin = new Thickness(12, 12, 12, 0),
            ColumnDefinitions =
            {
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Auto)
            },
            RowDefinitions =
            {
                new RowDefinition(new GridLength(26)),
                new RowDefinition(GridLength.Auto)
            }
        };

        var expenseTitleLabel = new Label
        {
            HorizontalOptions = LayoutOptions.Start,
            MinimumHeightRequest = 26,
            VerticalOptions = LayoutOptions.Center
        };
        expenseTitleLabel.SetValue(StyleProperty, FromResources("BodyTextSmallBold"));
        expenseTitleLabel.SetBinding(Label.TextProperty, "Title.Value");
        expenseTitleLabel.SetValue(Label.TextColorProperty, FromResources("Black-80"));

        expenseSummaryGrid.Add(expenseTitleLabel, 0, 0);

        var remainingBalanceValueLabel = new Label
        {
            FontSize = 20,
            HorizontalOptions = LayoutOptions.End,
            VerticalOptions = LayoutOptions.Center
        };
        remainingBalanceValueLabel.SetValue(StyleProperty, FromResources("Header-Medium"));
        remainingBalanceValueLabel.SetBinding(Label.TextProperty, nameof(ExpenseItemModel.RemainingBalance), converter: currencyConverter);
        remainingBalanceValueLabel.SetValue(Label.TextColorProperty, FromResources("Gray-900"));

        expenseSummaryGrid.Add(remainingBalanceValueLabel, 1, 0);

        var nationsBenefitsExpiryChip = new ChipView
        {
            HeightRequest = 28,
            HorizontalOptions = LayoutOptions.Start
        };
        nationsBenefitsExpiryChip.SetValue(ChipView.ChipBackgroundColorProperty, FromResources("Orange-50"));
        nationsBenefitsExpiryChip.SetValue(ChipView.FontFamilyProperty, "SourceSansProRegular");
        nationsBenefitsExpiryChip.SetValue(ChipView.FontSizeProperty, 12d);
        nationsBenefitsExpiryChip.SetValue(ChipView.ShowCloseButtonProperty, false);
        nationsBenefitsExpiryChip.SetValue(ChipView.ShowIconProperty, false);
        nationsBenefitsExpiryChip.SetBinding(ChipView.TextProperty, Translate(new TranslateExtension
        {
            Path = nameof(ExpenseItemModel.FormattedExpiresOn),
            TranslateFormat = "BenefitsAndCoverage_NationsPrepaidExpense_ExpiresOn"
        }));
        nationsBenefitsExpiryChip.SetValue(ChipView.TextColorProperty, FromResources("Black-80"));

        expenseSummaryGrid.Add(nationsBenefitsExpiryChip, 0, 1);

        var remainingBalanceTitleLabel = new Label
        {
            CharacterSpacing = 1.2,
            HorizontalOptions = LayoutOptions.End,
            VerticalOptions = LayoutOptions.Center
        };
        remainingBalanceTitleLabel.SetValue(StyleProperty, FromResources("BodyTextSmall"));
        remainingBalanceTitleLabel.SetBinding(Label.TextProperty, Translate(new TranslateExtension { Source = "BenefitsAndCoverage_NationsPrepaidExpense_Remaining" }));
        remainingBalanceTitleLabel.SetValue(Label.TextColorProperty, FromResources("Black-80"));

        expenseSummaryGrid.Add(remainingBalanceTitleLabel, 1, 1);

        selectedExpenseStackLayout.Children.Add(expenseSummaryGrid);

        var myPurseBalanceGrid = new Grid
        {
            Margin = new Thickness(12, 30, 12, 0),
            ColumnDefinitions =
            {
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(new GridLength(2, GridUnitType.Star))
            },
            RowDefinitions =
            {
                new RowDefinition(GridLength.Auto),
                new RowDefinition(new GridLength(5))
            },
            RowSpacing = 4
        };

        var myPurseProgressBar = new ProgressBar
        {
            BackgroundColor = Colors.Transparent
        };

        myPurseProgressBar.SetBinding(ProgressBar.ProgressColorProperty, nameof(ExpenseItemModel.ExpenseType), converter: expenseTypeProgressBarColorConverter);

        var myPurseProgressPercentageBindableMultiBinding = new MultiBinding
        {
            Converter = progressPercentageConverter,
            Bindings =
            {
                new Binding(nameof(ExpenseItemModel.UsedBalance)),
                new Binding(nameof(ExpenseItemModel.TotalBalance))
            }
        };

        myPurseProgressBar.SetBinding(ProgressBar.ProgressProperty, myPurseProgressPercentageBindableMultiBinding);

        var myPurseProgressBarBorder = new Border
        {
            Padding = new Thickness(0),
            StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(6, 6, 6, 6) },
            StrokeThickness = 0,
            Content = myPurseProgressBar
        };

        Grid.SetColumnSpan(myPurseProgressBarBorder, 2);
        myPurseBalanceGrid.Add(myPurseProgressBarBorder, 0, 1);

        var nationsBenefitsStackLayout = new VerticalStackLayout();

        var spentLabel = new Label
        {
            CharacterSpacing = 1.2,
            FontSize = 14,
            HorizontalOptions = LayoutOptions.Start,
            VerticalOptions = LayoutOptions.Center
        };
        spentLabel.SetValue(StyleProperty, FromResources("BodyText"));
        spentLabel.SetBinding(Label.TextProperty, Translate(new TranslateExtension { Source = "BenefitsAndCoverage_NationsPrepaidExpense_Spent" }));
        spentLabel.SetValue(Label.TextColorProperty, FromResources("Gray-800"));

        nationsBenefitsStackLayout.Children.Add(spentLabel);

        var spentValueLabel = new Label
        {
            CharacterSpacing = 1.2,
            FontSize = 18,
            HorizontalOptions = LayoutOptions.Start,
            VerticalOptions = LayoutOptions.Center
        };
        spentValueLabel.SetValue(StyleProperty, FromResources("BodyText"));
        spentValueLabel.SetBinding(Label.TextProperty, nameof(ExpenseItemModel.UsedBalance), converter: currencyConverter);
        spentValueLabel.SetValue(Label.TextColorProperty, FromResources("Gray-800"));

        nationsBenefitsStackLayout.Children.Add(spentValueLabel);

        myPurseBalanceGrid.Add(nationsBenefitsStackLayout, 0, 0);

        var totalBalanceTextStackLayout = new VerticalStackLayout();

        var totalBalanceDescription = new Label
        {
            CharacterSpacing = 1.2,
            FontSize = 14,
            HorizontalOptions = LayoutOptions.End,
            VerticalOptions = LayoutOptions.Center
        };
        totalBalanceDescription.SetValue(StyleProperty, FromResources("BodyText"));
        totalBalanceDescription.SetBinding(Label.TextProperty, Translate(new TranslateExtension { Source = "BenefitsAndCoverage_NationsPrepaidExpense_OfTotalBalance" }));
        totalBalanceDescription.SetValue(Label.TextColorProperty, FromResources("Gray-800"));

        totalBalanceTextStackLayout.Children.Add(totalBalanceDescription);

        var totalBalanceValueLabel = new Label
        {
            CharacterSpacing = 1.2,
            FontSize = 18,
            HorizontalOptions = LayoutOptions.End,
            VerticalOptions = LayoutOptions.Center
        };
        totalBalanceValueLabel.SetValue(StyleProperty, FromResources("BodyText"));
        totalBalanceValueLabel.SetBinding(Label.TextProperty, nameof(ExpenseItemModel.TotalBalance), converter: currencyConverter);
        totalBalanceValueLabel.SetValue(Label.TextColorProperty, FromResources("Black-80"));

        totalBalanceTextStackLayout.Children.Add(totalBalanceValueLabel);

        myPurseBalanceGrid.Add(totalBalanceTextStackLayout, 1, 0);

        selectedExpenseStackLayout.Children.Add(myPurseBalanceGrid);

        expander = new Expander
        {
            StyleId = "expander",
            Margin = new Thickness(12)
        };

        var expanderHeaderBorder = new Border
        {
            Padding = new Thickness(12, 16),
            StrokeShape = new RoundRectangle { CornerRadius = new CornerRadius(8, 8, 8, 8) }
        };
        expanderHeaderBorder.SetValue(BackgroundProperty, FromResources("Gray-50"));

        var expanderHeaderGrid = new Grid
        {
            ColumnDefinitions =
            {
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(new GridLength(20))
            },
            ColumnSpacing = 0
        };

        var expenseInformationHeaderLabel = new Label
        {
            Margin = new Thickness(12, 0, 0, 0),
            VerticalOptions = LayoutOptions.Center,
            VerticalTextAlignment = TextAlignment.Center
        };
        expenseInformationHeaderLabel.SetValue(StyleProperty, FromResources("BodyTextSmallBold"));
        expenseInformationHeaderLabel.SetBinding(Label.TextProperty, "ExpenseInformationHeader.Value");
        expenseInformationHeaderLabel.SetValue(Label.TextColorProperty, FromResources("Gray-800"));

        expanderHeaderGrid.Add(expenseInformationHeaderLabel, 0);

        var expanderIcon = new Image
        {
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center,
            WidthRequest = 20
        };
        expanderIcon.SetBinding(Image.SourceProperty, new Binding(nameof(Expander.IsExpanded), converter: isExpandedConverter, source: expander));

        expanderHeaderGrid.Add(expanderIcon, 1);

        expanderHeaderBorder.Content = expanderHeaderGrid;
        expander.Header = expanderHeaderBorder;

        var expanderContentGrid = new Grid
        {
            Padding = new Thickness(12),
            ColumnDefinitions =
            {
                new ColumnDefinition(new GridLength(24)),
                new ColumnDefinition(GridLength.Star)
            },
            ColumnSpacing = 12,
            RowDefinitions =
            {
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto)
            },
            RowSpacing = 12
        };

        var expenseInformationContentLabel = new Label();
        expenseInformationContentLabel.SetValue(StyleProperty, FromResources("BodyTextSmall"));
        expenseInformationContentLabel.SetBinding(Label.TextProperty, "ExpenseInformationContent.Value");
        expenseInformationContentLabel.SetValue(Label.TextColorProperty, FromResources("Black-80"));

        Grid.SetColumnSpan(expenseInformationContentLabel, 2);
        expanderContentGrid.Add(expenseInformationContentLabel, 0, 0);

        var bulbImage = new Image
        {
            HeightRequest = 24,
            Source = "bulb",
            WidthRequest = 24
        };
        bulbImage.SetBinding(IsVisibleProperty, nameof(ExpenseItemModel.ShowNationsBenefitLink));

        expanderContentGrid.Add(bulbImage, 0, 1);

        var nationsBenefitLinkLabel = new Label();
        nationsBenefitLinkLabel.SetBinding(IsVisibleProperty, nameof(ExpenseItemModel.ShowNationsBenefitLink));
        nationsBenefitLinkLabel.SetValue(StyleProperty, FromResources("BodyTextXSmall"));
        nationsBenefitLinkLabel.SetValue(Label.TextColorProperty, FromResources("Black-60"));

        var linkIntroSpan = new Span();
        linkIntroSpan.SetBinding(Span.TextProperty, Translate(new TranslateExtension { Source = "BenefitsAndCoverage_NationsPrepaidExpense_NationsBenefitLink_Text1" }));

        var linkSpan = new Span
        {
            TextDecorations = TextDecorations.Underline
        };
        linkSpan.SetBinding(Span.TextProperty, Translate(new TranslateExtension { Source = "BenefitsAndCoverage_NationsPrepaidExpense_NationsBenefitLink_Text2" }));
        linkSpan.SetValue(Span.TextColorProperty, FromResources("Primary"));

        var linkTapGestureRecognizer = new TapGestureRecognizer();
        linkTapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(nameof(OpenNationsBenefitsCommand), source: this));
        linkSpan.GestureRecognizers.Add(linkTapGestureRecognizer);

        var linkOutroSpan = new Span();
        linkOutroSpan.SetBinding(Span.TextProperty, Translate(new TranslateExtension { Source = "BenefitsAndCoverage_NationsPrepaidExpense_NationsBenefitLink_Text3" }));

        nationsBenefitLinkLabel.FormattedText = new FormattedString
        {
            Spans =
            {
                linkIntroSpan,
                linkSpan,
                linkOutroSpan
            }
        };

        expanderContentGrid.Add(nationsBenefitLinkLabel, 1, 1);

        expander.Content = expanderContentGrid;

        selectedExpenseStackLayout.Children.Add(expander);

        cardStackLayout.Children.Add(selectedExpenseStackLayout);

        cardBorder.Content = cardStackLayout;

        Content = cardBorder;
    }
}
