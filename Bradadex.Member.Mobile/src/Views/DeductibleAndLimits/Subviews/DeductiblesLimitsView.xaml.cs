/*
 * Builds the deductibles-and-limits card in code: a header with a tap-to-toggle tooltip, a
 * spent-versus-limit block with currency amounts and a progress bar, a carry-over row with its own
 * tooltip, and an expander that lists individual usage through a template selector. Converters and
 * the three templates go into the layout grid's resource dictionary. Bindings read this view's
 * BindingContext, except the tooltip and expander commands, which resolve against an ancestor view
 * model. Named elements are registered in the view's name scope and assigned to their fields
 * before any bindings are set.
 */
using CommunityToolkit.Maui.Behaviors;
using CommunityToolkit.Maui.Converters;
using CommunityToolkit.Maui.Views;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Controls.Xaml;
using Bradadex.Member.Mobile.Controls;
using Bradadex.Member.Mobile.Converters;
using Bradadex.Member.Mobile.Extensions.Localization;
using Bradadex.Member.Mobile.ViewModels;
using Bradadex.Member.Mobile.Views.DeductibleAndLimits.Templates;

namespace Bradadex.Member.Mobile.Views.DeductibleAndLimits.Subviews;

public partial class DeductiblesLimitsView : global::Microsoft.Maui.Controls.ContentView
{
    /// <summary>
    /// Builds the layout in code and assigns the named fields before any bindings are set, which
    /// keeps the MemberNotNull promises.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
    [global::System.Diagnostics.CodeAnalysis.MemberNotNull("self")]
    [global::System.Diagnostics.CodeAnalysis.MemberNotNull("headerToolTip")]
    [global::System.Diagnostics.CodeAnalysis.MemberNotNull("carryOverLabel")]
    [global::System.Diagnostics.CodeAnalysis.MemberNotNull("carryOverToolTip")]
    [global::System.Diagnostics.CodeAnalysis.MemberNotNull("individualUsageExpander")]
    private void InitializeComponent()
    {
        INameScope nameScope = NameScope.GetNameScope(this) ?? new NameScope();
        NameScope.SetNameScope(this, nameScope);
        nameScope.RegisterName("self", this);
        if (StyleId == null)
            StyleId = "self";

        var layoutGrid = new Grid();
        var headerLabel = new DashUnderlineLabel();
        var headerToolTipView = new ToolTipView();
        RegisterName(nameScope, "headerToolTip", headerToolTipView);
        var amountsGrid = new Grid();
        var spentTextLabel = new Label();
        var outOfTextLabel = new Label();
        var spentAmountLabel = new Label();
        var outOfAmountLabel = new Label();
        var progressBar = new ProgressBar();
        var carryOverYearLabel = new Label();
        RegisterName(nameScope, "carryOverLabel", carryOverYearLabel);
        var carryOverAmountLabel = new DashUnderlineLabel();
        var carryOverToolTipView = new ToolTipView();
        RegisterName(nameScope, "carryOverToolTip", carryOverToolTipView);
        var deductibleUnmetLabel = new Label();
        var deductibleMetLabel = new Label();
        var expander = new Expander();
        RegisterName(nameScope, "individualUsageExpander", expander);
        var expanderHeader = new Grid();
        var expanderHeaderLabel = new Label();
        var expanderIcon = new Image();
        var individualUsageStack = new VerticalStackLayout();
        var separator = new BoxView();

        self = this;
        headerToolTip = headerToolTipView;
        carryOverLabel = carryOverYearLabel;
        carryOverToolTip = carryOverToolTipView;
        individualUsageExpander = expander;

        var resources = new ResourceDictionary();
        layoutGrid.Resources = resources;

        var currencyConverter = new CurrencyConverter();
        resources.Add("CurrencyConverter", currencyConverter);

        var expanderIconConverter = new BoolToObjectConverter
        {
            FalseObject = "expander_closed",
            TrueObject = "expander_open",
        };
        resources.Add("ExpanderIconConverter", expanderIconConverter);

        var expanderBackgroundColorConverter = new BoolToObjectConverter
        {
            FalseObject = GetResource("Transparent"),
            TrueObject = GetResource("Gray-100"),
        };
        resources.Add("ExpanderBackgroundColorConverter", expanderBackgroundColorConverter);

        var expanderIconColorConverter = new BoolToObjectConverter
        {
            FalseObject = GetResource("Primary"),
            TrueObject = GetResource("Primary-900"),
        };
        resources.Add("ExpanderIconColorConverter", expanderIconColorConverter);

        var aggregateTemplate = new DataTemplate();
        aggregateTemplate.LoadTemplate = new AggregateTemplateLoader
        {
            root = this,
            parentValues = new object[] { aggregateTemplate, resources, layoutGrid, this },
        }.LoadDataTemplate;
        resources.Add("AggregateTemplate", aggregateTemplate);

        var embeddedTemplate = new DataTemplate();
        embeddedTemplate.LoadTemplate = new EmbeddedTemplateLoader
        {
            root = this,
            parentValues = new object[] { embeddedTemplate, resources, layoutGrid, this },
        }.LoadDataTemplate;
        resources.Add("EmbeddedTemplate", embeddedTemplate);

        var noItemTemplate = new DataTemplate();
        noItemTemplate.LoadTemplate = new NoItemTemplateLoader
        {
            root = this,
            parentValues = new object[] { noItemTemplate, resources, layoutGrid, this },
        }.LoadDataTemplate;
        resources.Add("NoItemTemplate", noItemTemplate);

        var individualUsageTemplateSelector = new IndividualUsageTemplateSelector
        {
            AggregateTemplate = aggregateTemplate,
            EmbeddedTemplate = embeddedTemplate,
        };
        resources.Add("IndividualUsageDataTemplateSelector", individualUsageTemplateSelector);

        layoutGrid.Padding = new Thickness(20, 20, 20, 0);
        layoutGrid.ColumnDefinitions = new ColumnDefinitionCollection(
            new ColumnDefinition(GridLength.Star),
            new ColumnDefinition(GridLength.Star));
        layoutGrid.RowDefinitions = new RowDefinitionCollection(
            new RowDefinition(GridLength.Auto),
            new RowDefinition(GridLength.Auto),
            new RowDefinition(GridLength.Auto),
            new RowDefinition(GridLength.Auto),
            new RowDefinition(GridLength.Auto),
            new RowDefinition(GridLength.Auto));

        // Header
        headerLabel.AutomationId = "btn_DeductibleAndLimits_DeductiblesTooltip";
        Grid.SetRow(headerLabel, 0);
        Grid.SetColumnSpan(headerLabel, 2);
        headerLabel.SetValue(ToolTipView.TapToToggleProperty, headerToolTipView);
        headerLabel.SetValue(VisualElement.StyleProperty, GetResource("BodyText-Tooltip-Bold"));
        headerLabel.SetBinding(Label.TextProperty, new Binding("HeaderText"));
        headerLabel.SetValue(Label.TextColorProperty, GetResource("Gray-900"));
        layoutGrid.Children.Add(headerLabel);

        Grid.SetRow(headerToolTipView, 2);
        Grid.SetColumnSpan(headerToolTipView, 2);
        headerToolTipView.Margin = new Thickness(-20, 0);
        headerToolTipView.SetBinding(ToolTipView.CollapsedCommandProperty, new Binding("TooltipCollapsedCommand", source: ViewModelSource()));
        headerToolTipView.SetBinding(ToolTipView.CommandParameterProperty, new Binding("."));
        headerToolTipView.SetBinding(ToolTipView.ExpandedCommandProperty, new Binding("TooltipExpandedCommand", source: ViewModelSource()));
        headerToolTipView.SetValue(ToolTipView.GroupNameProperty, "DeductiblesTooltip");
        headerToolTipView.SetValue(ToolTipView.PointerLocationProperty, ToolTipPointerLocation.Start);
        headerToolTipView.SetValue(ToolTipView.PointerMarginProperty, new Thickness(30, 0, 0, 0));
        headerToolTipView.SetBinding(ToolTipView.ToolTipTextProperty, new Binding("ToolTipText.Value"));
        layoutGrid.Children.Add(headerToolTipView);

        // Amounts
        Grid.SetRow(amountsGrid, 3);
        Grid.SetColumnSpan(amountsGrid, 2);
        amountsGrid.RowDefinitions = new RowDefinitionCollection(
            new RowDefinition(GridLength.Auto),
            new RowDefinition(GridLength.Auto),
            new RowDefinition(GridLength.Auto),
            new RowDefinition(GridLength.Auto),
            new RowDefinition(GridLength.Auto),
            new RowDefinition(GridLength.Auto),
            new RowDefinition(GridLength.Auto));
        var amountsVisibility = new MultiBinding
        {
            Converter = (IMultiValueConverter)GetResource("AnyTrueConverter"),
        };
        amountsVisibility.Bindings.Add(new Binding("ShowFamilyAggregator"));
        amountsVisibility.Bindings.Add(new Binding("IsSubscriberOnly"));
        amountsGrid.SetBinding(VisualElement.IsVisibleProperty, amountsVisibility);

        Grid.SetRow(spentTextLabel, 0);
        Grid.SetColumn(spentTextLabel, 0);
        spentTextLabel.Margin = new Thickness(0, 20, 0, 0);
        spentTextLabel.CharacterSpacing = 1.2;
        spentTextLabel.HorizontalOptions = LayoutOptions.Start;
        spentTextLabel.SetValue(VisualElement.StyleProperty, GetResource("BodyText-Small"));
        spentTextLabel.SetBinding(Label.TextProperty, Translate(new TranslateExtension { Source = "Deductibles_Limits_SpentText" }));
        spentTextLabel.SetValue(Label.TextColorProperty, GetResource("Gray-700"));
        amountsGrid.Children.Add(spentTextLabel);

        Grid.SetRow(outOfTextLabel, 0);
        Grid.SetColumn(outOfTextLabel, 1);
        outOfTextLabel.Margin = new Thickness(0, 20, 0, 0);
        outOfTextLabel.CharacterSpacing = 1.2;
        outOfTextLabel.HorizontalOptions = LayoutOptions.End;
        outOfTextLabel.SetValue(VisualElement.StyleProperty, GetResource("BodyText-Small"));
        outOfTextLabel.SetBinding(Label.TextProperty, Translate(new TranslateExtension { Source = "Deductibles_Limits_OutOfText" }));
        outOfTextLabel.SetValue(Label.TextColorProperty, GetResource("Gray-700"));
        amountsGrid.Children.Add(outOfTextLabel);

        Grid.SetRow(spentAmountLabel, 1);
        Grid.SetColumn(spentAmountLabel, 0);
        spentAmountLabel.Margin = new Thickness(0, 5, 0, 0);
        spentAmountLabel.HorizontalOptions = LayoutOptions.Start;
        spentAmountLabel.SetValue(VisualElement.StyleProperty, GetResource("BodyTextLarge"));
        spentAmountLabel.SetBinding(Label.TextProperty, new Binding("SpentAmount", converter: currencyConverter));
        spentAmountLabel.SetValue(Label.TextColorProperty, GetResource("Gray-700"));
        amountsGrid.Children.Add(spentAmountLabel);

        Grid.SetRow(outOfAmountLabel, 1);
        Grid.SetColumn(outOfAmountLabel, 1);
        outOfAmountLabel.Margin = new Thickness(0, 5, 0, 0);
        outOfAmountLabel.HorizontalOptions = LayoutOptions.End;
        outOfAmountLabel.SetValue(VisualElement.StyleProperty, GetResource("BodyTextLarge"));
        outOfAmountLabel.SetBinding(Label.TextProperty, new Binding("OutOfAmount", converter: currencyConverter));
        outOfAmountLabel.SetValue(Label.TextColorProperty, GetResource("Gray-700"));
        amountsGrid.Children.Add(outOfAmountLabel);

        Grid.SetRow(progressBar, 2);
        Grid.SetColumn(progressBar, 0);
        Grid.SetColumnSpan(progressBar, 2);
        progressBar.Margin = new Thickness(0, 10, 0, 0);
        progressBar.SetValue(VisualElement.BackgroundColorProperty, GetResource("Gray-300"));
        progressBar.HeightRequest = 5;
        progressBar.SetBinding(ProgressBar.ProgressProperty, new Binding("Progress"));
        progressBar.SetValue(ProgressBar.ProgressColorProperty, GetResource("Primary-800"));
        amountsGrid.Children.Add(progressBar);

        // Carry over
        carryOverYearLabel.AutomationId = "btn_DeductibleAndLimits_CarryOverToolTip";
        Grid.SetRow(carryOverYearLabel, 3);
        Grid.SetColumn(carryOverYearLabel, 0);
        carryOverYearLabel.Margin = new Thickness(0, 20, 0, 0);
        carryOverYearLabel.SetValue(ToolTipView.TapToToggleProperty, carryOverToolTipView);
        carryOverYearLabel.CharacterSpacing = 1.2;
        carryOverYearLabel.HorizontalOptions = LayoutOptions.Start;
        carryOverYearLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasCarryOver"));
        carryOverYearLabel.SetValue(VisualElement.StyleProperty, GetResource("BodyText-Small"));
        carryOverYearLabel.SetBinding(Label.TextProperty, Translate(new TranslateExtension { Path = "CarryOverYear", TranslateFormat = "Deductibles_Limits_CarryOver" }));
        carryOverYearLabel.SetValue(Label.TextColorProperty, GetResource("Gray-700"));
        carryOverYearLabel.TextTransform = TextTransform.Uppercase;
        amountsGrid.Children.Add(carryOverYearLabel);

        Grid.SetRow(carryOverAmountLabel, 3);
        Grid.SetColumn(carryOverAmountLabel, 1);
        carryOverAmountLabel.Margin = new Thickness(0, 20, 0, 0);
        carryOverAmountLabel.HorizontalOptions = LayoutOptions.End;
        carryOverAmountLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasCarryOver"));
        carryOverAmountLabel.SetBinding(Label.TextProperty, new Binding("CarryOverAmount", stringFormat: "{0:C0}"));
        amountsGrid.Children.Add(carryOverAmountLabel);

        Grid.SetRow(carryOverToolTipView, 5);
        Grid.SetColumnSpan(carryOverToolTipView, 2);
        carryOverToolTipView.Margin = new Thickness(-20, 0);
        carryOverToolTipView.SetValue(ToolTipView.GroupNameProperty, "DeductiblesTooltip");
        carryOverToolTipView.SetValue(ToolTipView.PointerLocationProperty, ToolTipPointerLocation.Start);
        carryOverToolTipView.SetValue(ToolTipView.PointerMarginProperty, new Thickness(30, 0, 0, 0));
        carryOverToolTipView.SetBinding(ToolTipView.ToolTipTextProperty, Translate(new TranslateExtension { Source = "Deductibles_Limits_CarryOverTooltip" }));
        amountsGrid.Children.Add(carryOverToolTipView);

        // Deductible met / unmet
        Grid.SetRow(deductibleUnmetLabel, 6);
        Grid.SetColumnSpan(deductibleUnmetLabel, 2);
        deductibleUnmetLabel.Margin = new Thickness(0, 20, 0, 0);
        deductibleUnmetLabel.HorizontalOptions = LayoutOptions.Center;
        deductibleUnmetLabel.HorizontalTextAlignment = TextAlignment.Center;
        deductibleUnmetLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsDeductibleMet", converter: (IValueConverter)GetResource("InvertedBoolConverter")));
        deductibleUnmetLabel.SetValue(VisualElement.StyleProperty, GetResource("BodyText-Small-w-Disabled"));
        deductibleUnmetLabel.SetBinding(Label.TextProperty, new Binding("DeductibleMetUnmetText.Value"));
        deductibleUnmetLabel.SetValue(Label.TextColorProperty, GetResource("Gray-800"));
        amountsGrid.Children.Add(deductibleUnmetLabel);

        Grid.SetRow(deductibleMetLabel, 6);
        Grid.SetColumnSpan(deductibleMetLabel, 2);
        deductibleMetLabel.Margin = new Thickness(0, 20, 0, 0);
        deductibleMetLabel.HorizontalOptions = LayoutOptions.Center;
        deductibleMetLabel.HorizontalTextAlignment = TextAlignment.Center;
        deductibleMetLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsDeductibleMet"));
        deductibleMetLabel.SetValue(VisualElement.StyleProperty, GetResource("BodyText-Small-w-Disabled"));
        deductibleMetLabel.SetBinding(Label.TextProperty, new Binding("DeductibleMetUnmetText.Value"));
        amountsGrid.Children.Add(deductibleMetLabel);

        layoutGrid.Children.Add(amountsGrid);

        // Individual usage
        expander.AutomationId = "btn_DeductibleAndLimits_Expander_IndividualUsage";
        Grid.SetRow(expander, 4);
        Grid.SetColumnSpan(expander, 2);
        expander.Margin = new Thickness(-20, 20, -20, 0);
        expander.SetBinding(VisualElement.BackgroundColorProperty, new Binding("IsExpanded", converter: expanderBackgroundColorConverter, source: expander));
        expander.SetBinding(Expander.CommandProperty, new Binding("IndividualUsageExpanderChangedCommand", source: ViewModelSource()));
        expander.SetBinding(Expander.CommandParameterProperty, new Binding("."));
        expander.SetBinding(Expander.IsExpandedProperty, new Binding("IsEmbedded", BindingMode.OneTime));
        expander.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsSubscriberOnly", converter: (IValueConverter)GetResource("InvertedBoolConverter")));

        expanderHeader.Padding = new Thickness(20);
        expanderHeader.ColumnDefinitions = new ColumnDefinitionCollection(
            new ColumnDefinition(GridLength.Star),
            new ColumnDefinition(GridLength.Auto));
        var expandedHeaderTrigger = new DataTrigger(typeof(Grid))
        {
            Binding = new Binding("IsExpanded", source: expander),
            Value = "True",
        };
        expandedHeaderTrigger.Setters.Add(new Setter { Property = Microsoft.Maui.Controls.Layout.PaddingProperty, Value = new Thickness(20, 20, 20, 0) });
        expanderHeader.Triggers.Add(expandedHeaderTrigger);

        Grid.SetColumn(expanderHeaderLabel, 0);
        expanderHeaderLabel.FontAttributes = FontAttributes.Bold;
        expanderHeaderLabel.HorizontalOptions = LayoutOptions.Start;
        expanderHeaderLabel.SetValue(VisualElement.StyleProperty, GetResource("HeaderText"));
        expanderHeaderLabel.SetBinding(Label.TextProperty, Translate(new TranslateExtension
        {
            Source = expander,
            Path = "IsExpanded",
            TranslateTrue = "Deductibles_Limits_ExpanderHide",
            TranslateFalse = "Deductibles_Limits_ExpanderShow",
        }));
        expanderHeaderLabel.SetValue(Label.TextColorProperty, GetResource("Gray-800"));
        expanderHeaderLabel.VerticalOptions = LayoutOptions.Center;
        expanderHeader.Children.Add(expanderHeaderLabel);

        Grid.SetColumn(expanderIcon, 1);
        expanderIcon.HeightRequest = 24;
        expanderIcon.HorizontalOptions = LayoutOptions.End;
        expanderIcon.SetBinding(Image.SourceProperty, new Binding("IsExpanded", converter: expanderIconConverter, source: expander));
        expanderIcon.VerticalOptions = LayoutOptions.Center;
        var iconTintBehavior = new IconTintColorBehavior();
        iconTintBehavior.SetBinding(IconTintColorBehavior.TintColorProperty, new Binding("IsExpanded", converter: expanderIconColorConverter, source: expander));
        expanderIcon.Behaviors.Add(iconTintBehavior);
        expanderHeader.Children.Add(expanderIcon);

        expander.Header = expanderHeader;

        individualUsageStack.Padding = new Thickness(20, 16);
        BindableLayout.SetEmptyViewTemplate(individualUsageStack, noItemTemplate);
        BindableLayout.SetItemTemplateSelector(individualUsageStack, individualUsageTemplateSelector);
        individualUsageStack.SetBinding(BindableLayout.ItemsSourceProperty, new Binding("IndividualUsageList"));
        individualUsageStack.Spacing = 16;
        expander.Content = individualUsageStack;

        layoutGrid.Children.Add(expander);

        // Separator
        Grid.SetRow(separator, 5);
        Grid.SetColumnSpan(separator, 2);
        separator.Margin = new Thickness(-20, 0, -20, 0);
        separator.HeightRequest = 2;
        separator.SetValue(BoxView.ColorProperty, GetResource("Gray-300"));
        var subscriberOnlyTrigger = new DataTrigger(typeof(BoxView))
        {
            Binding = new Binding("IsSubscriberOnly"),
            Value = "True",
        };
        subscriberOnlyTrigger.Setters.Add(new Setter { Property = View.MarginProperty, Value = new Thickness(-20, 20, -20, 0) });
        separator.Triggers.Add(subscriberOnlyTrigger);
        layoutGrid.Children.Add(separator);

        Content = layoutGrid;
    }

    /// <summary>
    /// Adds an element to the name scope shared with the view, so lookups by names such as
    /// "carryOverLabel" find it.
    /// </summary>
    private static void RegisterName(INameScope nameScope, string name, Element element)
    {
        nameScope.RegisterName(name, element);
        // An existing StyleId is kept, so only unnamed elements take their registered name.
        if (element.StyleId == null)
            element.StyleId = name;
    }

    /// <summary>
    /// Reads from the application resources, so it fails when no Application exists or the key is
    /// missing.
    /// </summary>
    private static object GetResource(string key) => Application.Current!.Resources[key];

    /// <summary>
    /// Commands resolve against the nearest ancestor whose binding context is
    /// DeductibleAndLimitsViewModel, while other bindings use this view's own context.
    /// </summary>
    private static RelativeBindingSource ViewModelSource() =>
        new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(DeductibleAndLimitsViewModel));

    /// <summary>
    /// Evaluates the markup extension by hand with no service provider, turning its source, path
    /// and translation keys into a binding that can be set in code.
    /// </summary>
    private static BindingBase Translate(TranslateExtension extension) =>
        ((IMarkupExtension<BindingBase>)extension).ProvideValue(null!);
}
