/*
 * Builds a card in code with a highlighted top-pick drug price, then in-store, mail-order and
 * specialty pharmacy sections. Property bindings use the control itself as source, so data such as
 * HasTopPickDrugs, TopCvsPriceADrug and the drug lists must come from the control. Styles and
 * colors are resolved through FindResource, and label text comes from translation bindings.
 */
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Shapes;
using Microsoft.Maui.Controls.Xaml;
using Bradadex.Member.Mobile.Extensions.Localization;

namespace Bradadex.Member.Mobile.Controls;

public partial class DrugPharmacySearchResultCard : ContentView
{
    public DrugPharmacySearchResultCard()
    {
        InitializeComponent();
    }

    private void InitializeComponent()
    {
        var cardFrameStyle = new Style(typeof(Border));
        cardFrameStyle.Setters.Add(new Setter { Property = Border.StrokeShapeProperty, Value = new RoundRectangle { CornerRadius = new CornerRadius(8) } });
        cardFrameStyle.Setters.Add(new Setter { Property = Border.PaddingProperty, Value = new Thickness(0) });
        cardFrameStyle.Setters.Add(new Setter { Property = Border.StrokeProperty, Value = FindResource("Gray-300") });
        Resources.Add("CardFrame", cardFrameStyle);

        var rootLayout = new VerticalStackLayout { Padding = new Thickness(20, 0, 20, 10) };

        var topPickLabel = new Label
        {
            FontSize = 14,
            HorizontalOptions = LayoutOptions.FillAndExpand,
        };
        topPickLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasTopPickDrugs", source: this));
        topPickLabel.SetValue(VisualElement.StyleProperty, FindResource("BodyText-Italic"));
        topPickLabel.SetBinding(Label.TextProperty, Translate("DrugCostPharmacySearch_OurTopPick"));
        rootLayout.Add(topPickLabel);

        var topPickCard = new Border { Padding = new Thickness(1) };
        topPickCard.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasTopPickDrugs", source: this));
        topPickCard.Style = cardFrameStyle;

        var topPickContent = new VerticalStackLayout { Padding = new Thickness(0), Spacing = 0 };

        var bestChoiceLabel = new Label { Padding = new Thickness(16, 5) };
        bestChoiceLabel.SetValue(VisualElement.BackgroundColorProperty, FindResource("Illustration-Orange"));
        bestChoiceLabel.FontSize = 14;
        bestChoiceLabel.HorizontalOptions = LayoutOptions.FillAndExpand;
        bestChoiceLabel.SetValue(VisualElement.StyleProperty, FindResource("BodyText-Italic"));

        var bestChoiceText = new FormattedString();
        var messageStartSpan = new Span();
        messageStartSpan.SetBinding(Span.TextProperty, Translate("DrugCostPharmacySearch_DrugBestChoice_Message1"));
        bestChoiceText.Spans.Add(messageStartSpan);
        var savingsSpan = new Span { FontAttributes = FontAttributes.Bold, FontSize = 14 };
        savingsSpan.SetBinding(Span.TextProperty, new Binding("TopCvsPriceADrug.CostSavings", source: this));
        bestChoiceText.Spans.Add(savingsSpan);
        var messageEndSpan = new Span();
        messageEndSpan.SetBinding(Span.TextProperty, Translate("DrugCostPharmacySearch_DrugBestChoice_Message2"));
        bestChoiceText.Spans.Add(messageEndSpan);
        bestChoiceLabel.FormattedText = bestChoiceText;
        topPickContent.Add(bestChoiceLabel);

        var topPickDrug = new DrugSearchControl();
        topPickDrug.SetBinding(DrugSearchControl.CostDetailsCommandProperty, new Binding("CostDetailsCommand", source: this));
        topPickDrug.SetBinding(DrugSearchControl.DrugPriceDataProperty, new Binding("TopCvsPriceADrug", source: this));
        topPickDrug.SetBinding(DrugSearchControl.ExpandRejectionMessageCommandProperty, new Binding("ExpandRejectionMessageCommand", source: this));
        topPickDrug.SetBinding(DrugSearchControl.ShowDrugRejectionMessagesCommandProperty, new Binding("ShowDrugRejectionMessagesCommand", source: this));
        topPickContent.Add(topPickDrug);

        topPickCard.Content = topPickContent;
        rootLayout.Add(topPickCard);

        rootLayout.Add(CreatePharmacySection(
            "hospital",
            "DrugCostPharmacySearch_InStore",
            "RetailDrugs",
            new DataTemplate(new RetailDrugsTemplate { root = this }.LoadDataTemplate)));

        rootLayout.Add(CreatePharmacySection(
            "truck_fast",
            "DrugCostPharmacySearch_MailOrder",
            "MailDrugs",
            new DataTemplate(new MailDrugsTemplate { root = this }.LoadDataTemplate)));

        rootLayout.Add(CreatePharmacySection(
            "hospital",
            "DrugCostPharmacySearch_SpecialtyPharmacy",
            "SpecialtyDrugs",
            new DataTemplate(new SpecialtyDrugsTemplate { root = this }.LoadDataTemplate)));

        Content = rootLayout;
    }

    private Grid CreatePharmacySection(string icon, string titleKey, string drugsPath, DataTemplate itemTemplate)
    {
        // Row 0 is fixed at 36 to match the 36-unit icon, and the drug list fills row 1.
        var section = new Grid
        {
            RowDefinitions = { new RowDefinition(new GridLength(36)), new RowDefinition(GridLength.Star) },
            RowSpacing = 12,
        };
        // Hides the whole section, header included, when its drug list is null or empty.
        section.SetBinding(
            VisualElement.IsVisibleProperty,
            new Binding(drugsPath, converter: (IValueConverter)FindResource("IsListNotNullOrEmptyConverter"), source: this));

        var header = new Grid
        {
            ColumnDefinitions = { new ColumnDefinition(new GridLength(36)), new ColumnDefinition(GridLength.Star) },
            ColumnSpacing = 4,
            RowDefinitions = { new RowDefinition(new GridLength(36)) },
        };
        Grid.SetRow(header, 0);

        header.Add(new Image
        {
            HeightRequest = 36,
            HorizontalOptions = LayoutOptions.End,
            Source = icon,
            VerticalOptions = LayoutOptions.Center,
            WidthRequest = 36,
        });

        var title = new Label();
        Grid.SetColumn(title, 1);
        title.SetValue(VisualElement.StyleProperty, FindResource("BodyTextXLarge-Bold"));
        title.SetBinding(Label.TextProperty, Translate(titleKey));
        title.VerticalOptions = LayoutOptions.Center;
        header.Add(title);

        section.Add(header);

        var drugsLayout = new VerticalStackLayout();
        Grid.SetRow(drugsLayout, 1);
        // The item list binds the same path that drives the section's visibility.
        drugsLayout.SetBinding(BindableLayout.ItemsSourceProperty, new Binding(drugsPath, source: this));
        BindableLayout.SetItemTemplate(drugsLayout, itemTemplate);
        section.Add(drugsLayout);

        return section;
    }

    /// <summary>
    /// Checks the control's own resources first, then the application's, whose indexer throws for a
    /// missing key.
    /// </summary>
    private object FindResource(string key) =>
        Resources.TryGetValue(key, out var value) ? value : Application.Current.Resources[key];

    /// <summary>
    /// Runs the markup extension directly with no service provider to get the binding XAML would
    /// produce.
    /// </summary>
    private static BindingBase Translate(string key) =>
        ((IMarkupExtension<BindingBase>)new TranslateExtension { Source = key }).ProvideValue(null);
}
