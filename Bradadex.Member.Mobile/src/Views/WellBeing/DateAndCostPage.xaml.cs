/*
 * Builds the reimbursement date-and-cost form in code: a header with back and close commands, a
 * scrollable stack of step text, error and warning message boxes, a masked purchase-date entry and
 * a dollar cost entry, and a continue button in the bottom row. Every control binds by path to the
 * inherited view model, whose text-changed and focus commands receive the entries' input. Styles
 * and colours are looked up once through Resource. The body is hidden while IsLoading is true, and
 * the cost entry takes its warning state from a non-empty warning message.
 */
using Bradadex.Member.Mobile.Controls;
using CommunityToolkit.Maui.Behaviors;
using Bradadex.Member.Mobile.Converters;
using Bradadex.Member.Mobile.ViewModels;
using Bradadex.Member.Mobile.Extensions.Localization;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Xaml;

namespace Bradadex.Member.Mobile.Views.WellBeing;

public partial class DateAndCostPage : FadePage
{
    /// <summary>
    /// Calls the hand-written InitializeComponent below, which builds the whole control tree.
    /// </summary>
    public DateAndCostPage()
    {
        InitializeComponent();
    }

    /// <summary>
    /// Builds the page in code. The page's own Resources are assigned before any Resource lookup,
    /// because the cost error text needs ListToStringLocalizerConverter from this page's
    /// dictionary.
    /// </summary>
    private void InitializeComponent()
    {
        INameScope nameScope = NameScope.GetNameScope(this) ?? new NameScope();
        NameScope.SetNameScope(this, nameScope);
        nameScope.RegisterName("dateAndCostPage", this);
        StyleId ??= "dateAndCostPage";
        dateAndCostPage = this;

        Resources = new ResourceDictionary
        {
            { "ListToStringLocalizerConverter", new ListToStringLocalizerConverter { Separator = Environment.NewLine } },
            { "FocusedEventArgsConverter", new FocusEventArgsConverter() },
        };

        SetValue(Microsoft.Maui.Controls.PlatformConfiguration.iOSSpecific.Page.UseSafeAreaProperty, true);
        HideSoftInputOnTapped = true;
        Shell.SetNavBarIsVisible(this, false);

        var header = new HeaderView();
        header.SetBinding(HeaderView.LeftImageCommandProperty, "BackCommand");
        header.SetValue(HeaderView.RightImageProperty, "cancel");
        header.SetBinding(HeaderView.RightImageCommandProperty, "CloseCommand");
        header.SetValue(HeaderView.ShowRightImageProperty, true);
        header.SetBinding(HeaderView.TextProperty, Translate("WellBeing_RequestReimbursement_Title"));

        var body = new Grid
        {
            Margin = new Thickness(16, 16, 16, 24),
            RowDefinitions = { new RowDefinition(GridLength.Star), new RowDefinition(GridLength.Auto) },
            RowSpacing = 16,
        };
        body.SetDynamicResource(VisualElement.BackgroundColorProperty, "White");
        body.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsLoading", converter: (IValueConverter)Resource("InvertedBoolConverter")));

        var stack = new VerticalStackLayout { Spacing = 0 };

        var stepLabel = new Label { Margin = new Thickness(0, 0, 0, 12), VerticalOptions = LayoutOptions.Center };
        SetResource(stepLabel, VisualElement.StyleProperty, "BodyTextSmall");
        stepLabel.SetBinding(Label.TextProperty, Translate("WellBeing_Reimbursement_Step2"));
        SetResource(stepLabel, Label.TextColorProperty, "Black-60");
        stack.Children.Add(stepLabel);

        var subTitleLabel = new Label { LineHeight = -1, VerticalOptions = LayoutOptions.Center };
        SetResource(subTitleLabel, VisualElement.StyleProperty, "Header-Small");
        subTitleLabel.SetBinding(Label.TextProperty, Translate("WellBeing_Reimbursement_DateCost_SubTitle"));
        SetResource(subTitleLabel, Label.TextColorProperty, "Gray-900");
        stack.Children.Add(subTitleLabel);

        var descriptionLabel = new Label { Margin = new Thickness(0, 4, 0, 0), LineHeight = -1, VerticalOptions = LayoutOptions.Center };
        SetResource(descriptionLabel, VisualElement.StyleProperty, "BodyText");
        descriptionLabel.SetBinding(Label.TextProperty, Translate("WellBeing_Reimbursement_DateCost_Description"));
        SetResource(descriptionLabel, Label.TextColorProperty, "Gray-900");
        stack.Children.Add(descriptionLabel);

        stack.Children.Add(CreateMessageBox("AlertError-50", "AlertError-400", "BoxErrorMessage.Value", "Primary", "Primary-400"));
        stack.Children.Add(CreateMessageBox("AlertWarning-5", "Orange", "BoxWarningMessage.Value", "Orange-900", "Orange-900"));

        PurchaseDateEntry = new BradadexEntry { Margin = new Thickness(0, 24, 0, 0) };
        nameScope.RegisterName("PurchaseDateEntry", PurchaseDateEntry);
        PurchaseDateEntry.StyleId ??= "PurchaseDateEntry";
        PurchaseDateEntry.SetBinding(BradadexEntry.TitleProperty, Translate("WellBeing_Reimbursement_DateCost_PurchaseDate"));
        PurchaseDateEntry.SetBinding(BradadexEntry.ErrorsSourceProperty, "PurchaseDateText.Errors");
        PurchaseDateEntry.SetValue(BradadexEntry.FrameMarginProperty, new Thickness(0, 4));
        PurchaseDateEntry.SetBinding(BradadexEntry.IconClickCommandProperty, "OpenCalendarCommand");
        PurchaseDateEntry.SetValue(BradadexEntry.IconClickCommandParameterProperty, true);
        PurchaseDateEntry.SetValue(BradadexEntry.IconSourceProperty, (ImageSource)"calendar");
        PurchaseDateEntry.SetBinding(BradadexEntry.InputFieldFocusChangedCommandProperty, "PurchaseDateFocusCommand");
        PurchaseDateEntry.SetValue(BradadexEntry.IsReadOnlyProperty, false);
        PurchaseDateEntry.SetBinding(BradadexEntry.IsValidProperty, "PurchaseDateText.IsValid");
        PurchaseDateEntry.SetValue(BradadexEntry.KeyboardProperty, Keyboard.Numeric);
        PurchaseDateEntry.SetBinding(BradadexEntry.PlaceholderProperty, Translate("WellBeing_Reimbursement_DateCost_PurchaseDate_Placeholder"));
        PurchaseDateEntry.SetValue(BradadexEntry.ShowIconProperty, true);
        SetResource(PurchaseDateEntry, VisualElement.StyleProperty, "BRADADEXEntryStyle");
        PurchaseDateEntry.SetBinding(BradadexEntry.TextProperty, "PurchaseDateText.Value");
        PurchaseDateEntry.SetDynamicResource(BradadexEntry.TitleStyleProperty, "FormLabel");
        var dateMask = new MaskedBehavior { Mask = "xx/xx/xxxx", UnmaskedCharacter = 'x' };
        ((ICollection<Microsoft.Maui.Controls.Behavior>)PurchaseDateEntry.GetValue(BradadexEntry.EntryBehaviorsProperty)).Add(dateMask);
        PurchaseDateEntry.Behaviors.Add(CreateTextChangedBehavior("PurchaseDateTextChangedCommand"));
        stack.Children.Add(PurchaseDateEntry);

        var purchaseDateNoteLabel = new Label { VerticalOptions = LayoutOptions.Center };
        purchaseDateNoteLabel.SetBinding(VisualElement.IsVisibleProperty, "PurchaseDateText.IsValid");
        SetResource(purchaseDateNoteLabel, VisualElement.StyleProperty, "BodyTextSmall");
        purchaseDateNoteLabel.SetBinding(Label.TextProperty, Translate("WellBeing_Reimbursement_DateCost_PurchaseDateNote"));
        stack.Children.Add(purchaseDateNoteLabel);

        var costTitleLabel = new Label
        {
            Margin = new Thickness(0, 24, 0, 0),
            HorizontalOptions = LayoutOptions.Start,
            VerticalOptions = LayoutOptions.Center,
        };
        SetResource(costTitleLabel, VisualElement.StyleProperty, "FormLabel");
        costTitleLabel.SetBinding(Label.TextProperty, Translate("WellBeing_Reimbursement_DateCost_ItemOrServiceCost"));
        stack.Children.Add(costTitleLabel);

        var costGrid = new Grid
        {
            ColumnDefinitions = { new ColumnDefinition(GridLength.Auto), new ColumnDefinition(GridLength.Star) },
            ColumnSpacing = 8,
        };

        var dollarLabel = new Label();
        Grid.SetColumn(dollarLabel, 0);
        SetResource(dollarLabel, VisualElement.StyleProperty, "BodyTextLarge-Bold");
        dollarLabel.SetBinding(Label.TextProperty, Translate("Common_DollarSign"));
        costGrid.Children.Add(dollarLabel);

        var costEntry = new BradadexEntry
        {
            BackgroundColor = Colors.Transparent,
            VerticalOptions = LayoutOptions.Center,
        };
        Grid.SetColumn(costEntry, 1);
        costEntry.SetValue(BradadexEntry.FrameMarginProperty, new Thickness(0, 4));
        costEntry.SetValue(BradadexEntry.HasTitleProperty, false);
        costEntry.SetBinding(BradadexEntry.HasWarningProperty, new Binding("BoxWarningMessage.Value", converter: (IValueConverter)Resource("IsStringNotNullOrEmptyConverter")));
        costEntry.SetValue(BradadexEntry.HorizontalTextAlignmentProperty, TextAlignment.Start);
        costEntry.SetBinding(BradadexEntry.InputFieldFocusChangedCommandProperty, "CostAmountFocusCommand");
        costEntry.SetBinding(BradadexEntry.IsValidProperty, "CostAmountText.IsValid");
        costEntry.SetValue(BradadexEntry.KeyboardProperty, Keyboard.Numeric);
        costEntry.SetBinding(BradadexEntry.PlaceholderProperty, Translate("WellBeing_Reimbursement_DateCost_ItemOrServiceCost_Placeholder"));
        SetResource(costEntry, VisualElement.StyleProperty, "BRADADEXEntryStyle");
        costEntry.SetBinding(BradadexEntry.TextProperty, "CostAmountText.Value");
        costEntry.Behaviors.Add(CreateTextChangedBehavior("CostAmountTextChangedCommand"));
        costGrid.Children.Add(costEntry);
        stack.Children.Add(costGrid);

        var costNoteLabel = new Label { VerticalOptions = LayoutOptions.Center };
        costNoteLabel.SetBinding(VisualElement.IsVisibleProperty, "CostAmountText.IsValid");
        SetResource(costNoteLabel, VisualElement.StyleProperty, "BodyTextSmall");
        costNoteLabel.SetBinding(Label.TextProperty, Translate("WellBeing_Reimbursement_DateCost_Cost_Note"));
        stack.Children.Add(costNoteLabel);

        var costErrorsLabel = new Label { HorizontalTextAlignment = TextAlignment.Start };
        costErrorsLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("CostAmountText.IsValid", converter: (IValueConverter)Resource("InvertedBoolConverter")));
        SetResource(costErrorsLabel, VisualElement.StyleProperty, "BodyTextSmall");
        var costErrors = new TranslateExtension
        {
            TranslateValue = false,
            Path = "CostAmountText.Errors",
            Converter = (IValueConverter)Resource("ListToStringLocalizerConverter"),
        };
        costErrorsLabel.SetBinding(Label.TextProperty, ((IMarkupExtension<BindingBase>)costErrors).ProvideValue(null!));
        SetResource(costErrorsLabel, Label.TextColorProperty, "AlertError-400");
        stack.Children.Add(costErrorsLabel);

        var scrollView = new ScrollView { Content = stack };
        Grid.SetRow(scrollView, 0);
        body.Children.Add(scrollView);

        var continueButton = new Button
        {
            CornerRadius = 8,
            HeightRequest = 48,
            HorizontalOptions = LayoutOptions.FillAndExpand,
            VerticalOptions = LayoutOptions.Center,
        };
        Grid.SetRow(continueButton, 1);
        continueButton.SetBinding(Button.CommandProperty, "ContinueCommand");
        SetResource(continueButton, VisualElement.StyleProperty, "BtnPrimary");
        continueButton.SetBinding(Button.TextProperty, "SaveButtonTitle");
        body.Children.Add(continueButton);

        Content = new BaseView { Header = header, Body = body };
    }

    /// <summary>
    /// Builds one alert box. The four keys set its background, border, icon tint and text colour,
    /// and messagePath drives both the shown text and whether the box is visible. The error and
    /// warning boxes differ only in these arguments.
    /// </summary>
    private Border CreateMessageBox(string backgroundKey, string strokeKey, string messagePath, string iconTintKey, string textColorKey)
    {
        var box = new Border
        {
            Margin = new Thickness(0, 24, 0, 0),
            Padding = new Thickness(0),
            StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = new CornerRadius(6) },
            StrokeThickness = 2,
        };
        SetResource(box, VisualElement.BackgroundColorProperty, backgroundKey);
        // The box shows only while the bound message is non-empty, so clearing the message to null
        // or empty hides the whole box.
        box.SetBinding(VisualElement.IsVisibleProperty, new Binding(messagePath, converter: (IValueConverter)Resource("IsStringNotNullOrEmptyConverter")));
        SetResource(box, Border.StrokeProperty, strokeKey);

        // The 22-unit first column fits the 22x22 icon, and 10 units of spacing separate it from
        // the message text.
        var grid = new Grid
        {
            Padding = new Thickness(12),
            ColumnDefinitions = { new ColumnDefinition(new GridLength(22)), new ColumnDefinition(GridLength.Star) },
            ColumnSpacing = 10,
            HorizontalOptions = LayoutOptions.Fill,
        };

        var icon = new Image
        {
            HeightRequest = 22,
            WidthRequest = 22,
            Source = "warning_triangle_exclamation_light",
            VerticalOptions = LayoutOptions.Start,
        };
        Grid.SetRow(icon, 0);
        Grid.SetColumn(icon, 0);
        // The tint recolours the one warning-triangle image, so the error and warning boxes reuse
        // it in different colours.
        var tint = new IconTintColorBehavior();
        SetResource(tint, IconTintColorBehavior.TintColorProperty, iconTintKey);
        icon.Behaviors.Add(tint);
        grid.Children.Add(icon);

        // Word wrap lets a long message make the box taller instead of being cut off.
        var messageLabel = new Label { LineBreakMode = LineBreakMode.WordWrap, LineHeight = 1 };
        Grid.SetRow(messageLabel, 0);
        Grid.SetColumn(messageLabel, 1);
        SetResource(messageLabel, VisualElement.StyleProperty, "BodyTextSmall");
        messageLabel.SetBinding(Label.TextProperty, messagePath);
        SetResource(messageLabel, Label.TextColorProperty, textColorKey);
        grid.Children.Add(messageLabel);

        // Because the box holds the grid, its visibility binding hides the icon and the message
        // together.
        box.Content = grid;
        return box;
    }

    /// <summary>
    /// Binding the command path lets each entry forward every TextChanged event to its own
    /// view-model command.
    /// </summary>
    private static EventToCommandBehavior CreateTextChangedBehavior(string commandPath)
    {
        var behavior = new EventToCommandBehavior { EventName = "TextChanged" };
        behavior.SetBinding(EventToCommandBehavior.CommandProperty, commandPath);
        return behavior;
    }

    /// <summary>
    /// A null service provider is passed, so the translate extension must not depend on one.
    /// </summary>
    private static BindingBase Translate(string key) =>
        ((IMarkupExtension<BindingBase>)new TranslateExtension { Source = key }).ProvideValue(null!);

    /// <summary>
    /// Sets the resolved value once, unlike SetDynamicResource, so a later change to the resource
    /// dictionary does not reach the target.
    /// </summary>
    private void SetResource(BindableObject target, BindableProperty property, string key) =>
        target.SetValue(property, Resource(key));

    /// <summary>
    /// Looks in the page's own dictionary first, so the converters built in InitializeComponent win
    /// over any app-wide entry with the same key; any other key missing from both throws
    /// KeyNotFoundException.
    /// </summary>
    private object Resource(string key) =>
        Resources.TryGetValue(key, out var value) ? value : Application.Current!.Resources[key];
}
