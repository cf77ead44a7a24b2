/*
 * Builds the review step of a well-being reimbursement request in code. The constructor builds the
 * tree first, then takes ReviewRequestViewModel from the app's services as the binding context.
 * Each summary card (description, category, purchase date and cost, uploads) is a bordered grid
 * whose tap runs its own edit command. Each card sits in a LoadableView whose shimmer height and
 * margin match it. Below the cards, tapping the underlined tax label toggles a tooltip whose link
 * runs TaxLinkCommand. A continue button sits outside the scroll area. Most styles and colors are
 * read once from application resources via Resource<T>.
 */
using CommunityToolkit.Maui.Behaviors;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using Bradadex.Member.Mobile.Controls;
using Bradadex.Member.Mobile.Extensions.Localization;
using Bradadex.Member.Mobile.ViewModels;
using iOSPage = Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.Page;

namespace Bradadex.Member.Mobile.Views.WellBeing;

public partial class ReviewRequestPage : FadePage
{
    private ReviewRequestPage reviewRequestPage;
    private ScrollView scrollView;
    /// <summary>
    /// Bindable layout over Attachments; LoadAttachmentTemplate makes one row per item, and the
    /// stack spans both columns of the uploads grid below its title.
    /// </summary>
    private VerticalStackLayout AttachmentStack;
    /// <summary>
    /// Created before the tax label because that label's TapToToggle refers to it; it is added to
    /// the stack after the label, so it sits below it.
    /// </summary>
    private ToolTipView TaxToolTip;

    public ReviewRequestPage()
    {
        InitializeComponent();
        // Runs after the tree is built so every binding in the page resolves against this view
        // model.
        BindingContext = VM<ReviewRequestViewModel>();
    }

    /// <summary>
    /// The body grid's Star row holds the scroll view and its Auto row the continue button, so the
    /// button stays visible while the cards scroll.
    /// </summary>
    private void InitializeComponent()
    {
        reviewRequestPage = this;
        SetValue(iOSPage.UseSafeAreaProperty, true);
        Shell.SetNavBarIsVisible(this, false);

        var header = new HeaderView();
        header.SetBinding(HeaderView.LeftImageCommandProperty, "BackCommand");
        header.SetValue(HeaderView.RightImageProperty, "cancel");
        header.SetBinding(HeaderView.RightImageCommandProperty, "CloseCommand");
        header.SetValue(HeaderView.ShowRightImageProperty, true);
        header.SetBinding(HeaderView.TextProperty, Translate("WellBeing_RequestReimbursement_Title"));

        var body = new Grid
        {
            Margin = new Thickness(0, 0, 0, 24),
            RowDefinitions = { new RowDefinition(GridLength.Star), new RowDefinition(GridLength.Auto) },
            RowSpacing = 16
        };
        body.SetDynamicResource(VisualElement.BackgroundColorProperty, "White");

        var content = new VerticalStackLayout
        {
            Padding = new Thickness(16, 0),
            Spacing = 0
        };

        var stepLabel = new Label
        {
            Margin = new Thickness(0, 16, 0, 12),
            Style = Resource<Style>("BodyTextSmall"),
            TextColor = Resource<Color>("Black-60"),
            VerticalOptions = LayoutOptions.Center
        };
        stepLabel.SetBinding(Label.TextProperty, Translate("WellBeing_Reimbursement_Step3"));
        content.Children.Add(stepLabel);

        var subTitleLabel = new Label
        {
            Style = Resource<Style>("Header-Small"),
            TextColor = Resource<Color>("Gray-900"),
            VerticalOptions = LayoutOptions.Center
        };
        subTitleLabel.SetBinding(Label.TextProperty, Translate("WellBeing_Review_Request_SubTitle"));
        content.Children.Add(subTitleLabel);

        content.Children.Add(CreateCard(
            CreateDetailsGrid("WellBeing_Review_ItemOrServiceDescription", "ItemOrServiceDescription"),
            "EditItemOrServiceDescriptionCommand", 82, 16));
        content.Children.Add(CreateCard(
            CreateDetailsGrid("WellBeing_Review_Category", "Category"),
            "EditCategoryCommand", 82, 8));
        content.Children.Add(CreateCard(
            CreateDetailsGrid("WellBeing_Review_PurchaseDateAndCost", "PurchaseDateAndCost"),
            "EditPurchaseDateAndCostCommand", 82, 8));

        var uploadsGrid = new Grid
        {
            ColumnDefinitions = { new ColumnDefinition(GridLength.Star), new ColumnDefinition(new GridLength(24)) },
            ColumnSpacing = 0,
            RowDefinitions = { new RowDefinition(new GridLength(24)), new RowDefinition(GridLength.Auto) },
            RowSpacing = 5
        };
        AddCardTitle(uploadsGrid, "WellBeing_Review_YourUploads");

        AttachmentStack = new VerticalStackLayout { Spacing = 10 };
        AttachmentStack.SetBinding(BindableLayout.ItemsSourceProperty, "Attachments");
        BindableLayout.SetItemTemplate(AttachmentStack, new DataTemplate(LoadAttachmentTemplate));
        Grid.SetColumnSpan(AttachmentStack, 2);
        uploadsGrid.Add(AttachmentStack, 0, 1);

        content.Children.Add(CreateCard(uploadsGrid, "EditUploadsCommand", 104, 8));

        TaxToolTip = new ToolTipView { Margin = new Thickness(-16, 0) };

        var taxLabel = new DashUnderlineLabel
        {
            Margin = new Thickness(0, 24, 0, 0),
            Padding = new Thickness(0),
            Style = Resource<Style>("BodyText-Tooltip-Bold")
        };
        taxLabel.SetValue(ToolTipView.TapToToggleProperty, TaxToolTip);
        taxLabel.SetBinding(Label.TextProperty, Translate("WellBeing_Review_MISCText"));
        taxLabel.SetDynamicResource(Label.TextColorProperty, "Gray-900");

        var taxLabelView = CreateLoadableView(taxLabel, 40);
        taxLabelView.SetValue(LoadableView.ShimmerMarginProperty, new Thickness(0, 24, 0, 0));
        content.Children.Add(taxLabelView);

        TaxToolTip.SetBinding(ToolTipView.CollapsedCommandProperty, "TaxTooltipCollapsedCommand");
        TaxToolTip.SetBinding(ToolTipView.ExpandedCommandProperty, "TaxTooltipExpandedCommand");
        TaxToolTip.SetBinding(ToolTipView.IsSelectedProperty, "IsTaxToolTipSelected");
        TaxToolTip.SetValue(ToolTipView.PointerLocationProperty, ToolTipPointerLocation.Start);
        TaxToolTip.SetValue(ToolTipView.PointerMarginProperty, new Thickness(30, 0, 0, 0));

        var taxDescription = new Span
        {
            Style = Resource<Style>("BodyText-Span"),
            TextColor = Resource<Color>("White")
        };
        taxDescription.SetBinding(Span.TextProperty, Translate("WellBeing_Review_TaxDescription1"));

        var taxLink = new Span
        {
            Style = Resource<Style>("BodyText-Bold-HyperlinkStyle-Span"),
            TextColor = Resource<Color>("White")
        };
        taxLink.SetBinding(Span.TextProperty, Translate("WellBeing_Review_TaxDescription2"));
        var taxLinkTap = new TapGestureRecognizer();
        taxLinkTap.SetBinding(TapGestureRecognizer.CommandProperty, "TaxLinkCommand");
        taxLink.GestureRecognizers.Add(taxLinkTap);

        var toolTipText = new FormattedString();
        toolTipText.Spans.Add(taxDescription);
        toolTipText.Spans.Add(taxLink);
        TaxToolTip.SetValue(ToolTipView.ToolTipTextProperty, toolTipText);
        content.Children.Add(TaxToolTip);

        scrollView = new ScrollView { Content = content };
        Grid.SetRow(scrollView, 0);
        body.Children.Add(scrollView);

        var continueButton = new Button
        {
            CornerRadius = 8,
            HeightRequest = 48,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            Style = Resource<Style>("BtnPrimary"),
            VerticalOptions = LayoutOptions.Center
        };
        continueButton.SetBinding(Button.CommandProperty, "ContinueCommand");
        continueButton.SetBinding(Button.TextProperty, Translate("WellBeing_Reimbursement_Continue_Button"));

        var continueView = CreateLoadableView(continueButton, 48);
        continueView.Margin = new Thickness(16, 0);
        Grid.SetRow(continueView, 1);
        body.Children.Add(continueView);

        Content = new BaseView
        {
            Header = header,
            Body = body
        };
    }

    private static LoadableView CreateCard(Grid content, string commandPath, double overrideHeight, double topMargin)
    {
        var tap = new TapGestureRecognizer();
        // The tap is on the whole border, so tapping anywhere on the card runs the edit command,
        // not just the icon.
        tap.SetBinding(TapGestureRecognizer.CommandProperty, commandPath);

        var border = new Border
        {
            Margin = new Thickness(0, topMargin, 0, 0),
            Padding = new Thickness(16),
            BackgroundColor = Colors.White,
            StrokeThickness = 2,
            Content = content
        };
        // Values set locally above, such as BackgroundColor and StrokeThickness, take precedence
        // over matching setters in this style.
        border.SetDynamicResource(VisualElement.StyleProperty, "CardBorder");
        border.GestureRecognizers.Add(tap);

        // The shimmer margin repeats the card's top margin so the placeholder sits where the
        // loaded card will.
        var card = CreateLoadableView(border, overrideHeight);
        card.SetValue(LoadableView.ShimmerMarginProperty, new Thickness(0, topMargin, 0, 0));
        return card;
    }

    /// <summary>
    /// OverrideHeight sets the shimmer height shown while loading, e.g. 82 for detail cards and 104
    /// for uploads.
    /// </summary>
    private static LoadableView CreateLoadableView(View baseControl, double overrideHeight)
    {
        var view = new LoadableView { HorizontalOptions = LayoutOptions.FillAndExpand };
        view.SetValue(LoadableView.OverrideHeightProperty, overrideHeight);
        view.SetValue(LoadableView.BaseControlProperty, baseControl);
        return view;
    }

    /// <summary>
    /// Two rows: the translated title with its edit icon, then a value bound straight to a view
    /// model property such as Category, untranslated.
    /// </summary>
    private static Grid CreateDetailsGrid(string titleKey, string valuePath)
    {
        var grid = new Grid
        {
            ColumnDefinitions = { new ColumnDefinition(GridLength.Star), new ColumnDefinition(GridLength.Auto) },
            ColumnSpacing = 0,
            RowDefinitions = { new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Auto) },
            RowSpacing = 5
        };
        AddCardTitle(grid, titleKey);

        var valueLabel = new Label
        {
            Style = Resource<Style>("BodyText"),
            TextColor = Resource<Color>("Gray-700")
        };
        valueLabel.SetBinding(Label.TextProperty, valuePath);
        grid.Add(valueLabel, 0, 1);

        return grid;
    }

    /// <summary>
    /// Puts the title in column 0 and a 24-high edit icon in column 1 of row 0; in the uploads grid
    /// that column and row are fixed at 24 to fit the icon.
    /// </summary>
    private static void AddCardTitle(Grid grid, string titleKey)
    {
        var titleLabel = new Label
        {
            Style = Resource<Style>("BodyText-Bold"),
            TextColor = Resource<Color>("Gray-700")
        };
        titleLabel.SetBinding(Label.TextProperty, Translate(titleKey));
        grid.Add(titleLabel, 0, 0);

        var editImage = new Image
        {
            BackgroundColor = Colors.Transparent,
            HeightRequest = 24,
            HorizontalOptions = LayoutOptions.End,
            Source = "edit"
        };
        // Edit icons hide while IsLoading is true, so no edit affordance shows during the shimmer
        // state.
        editImage.SetBinding(VisualElement.IsVisibleProperty,
            new Binding("IsLoading", converter: Resource<IValueConverter>("InvertedBoolConverter")));
        // The tint color is read once here, so a later change to Primary does not recolor the
        // icon.
        editImage.Behaviors.Add(new IconTintColorBehavior { TintColor = Resource<Color>("Primary") });
        grid.Add(editImage, 1, 0);
    }

    /// <summary>
    /// Builds the binding the TranslateExtension markup would produce in XAML; the service provider
    /// is passed as null, so this relies on the extension not using it.
    /// </summary>
    private static BindingBase Translate(string key) =>
        ((IMarkupExtension<BindingBase>)new TranslateExtension { Source = key }).ProvideValue(null!);

    /// <summary>
    /// Returns default when the key is missing, so a style or color key absent from the app
    /// resources leaves the property null rather than throwing; a present key of another type
    /// throws on the cast.
    /// </summary>
    private static T Resource<T>(string key) =>
        Application.Current!.Resources.TryGetValue(key, out var value) ? (T)value : default!;

    /// <summary>
    /// Resolves the view model from the app's services, as registered in MauiProgram.
    /// </summary>
    private static T VM<T>() where T : notnull =>
        Microsoft.Extensions.DependencyInjection.ServiceProviderServiceExtensions.GetRequiredService<T>(IPlatformApplication.Current!.Services);

    /// <summary>
    /// One row per attachment, showing its file name.
    /// </summary>
    private static object LoadAttachmentTemplate()
    {
        var nameLabel = new Label
        {
            Style = Resource<Style>("BodyText"),
            TextColor = Resource<Color>("Gray-700")
        };
        nameLabel.SetBinding(Label.TextProperty, nameof(Models.AttachmentModel.Name));
        return nameLabel;
    }
}
