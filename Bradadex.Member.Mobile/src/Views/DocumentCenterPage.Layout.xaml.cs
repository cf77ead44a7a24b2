/*
 * Builds the document center page in code. A header sits above a one-row body grid, and that row
 * stacks three layers: the loaded content, a page placeholder and an account-not-ready view.
 * Bindings on IsLoading, ShowApiError and AccountNotReady decide which layers are visible. Inside
 * the loaded layer, row 2 overlays the document list, an empty view and three document
 * placeholders, chosen by IsDocumentsLoading and Documents. FindResource and Translate stand in
 * for XAML resource lookup and translation markup.
 */
using CommunityToolkit.Maui.Behaviors;
using Microsoft.Extensions.Configuration;
using Microsoft.Maui.Controls.Xaml;
using Bradadex.Member.Mobile.Controls;
using Bradadex.Member.Mobile.Converters;
using Bradadex.Member.Mobile.Extensions.Localization;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.MemberPortal;
using Bradadex.Member.Mobile.Views.Kickout;

namespace Bradadex.Member.Mobile.Views;

public partial class DocumentCenterPage : FadePage
{
    /// <summary>
    /// Converters are added to Resources before any FindResource call that could need them.
    /// </summary>
    private void InitializeComponent()
    {
        var memberOptionsDisableConverter = new MemberOptionsDisableConverter();
        var focusEventArgsConverter = new FocusEventArgsConverter();
        var messageDateConverter = new MessageDateConverter();

        AutomationId = "pg_DocumentCenter";
        Shell.SetNavBarIsVisible(this, false);
        Resources.Add("MemberOptionsDisableConverter", memberOptionsDisableConverter);
        Resources.Add("FocusEventArgsConverter", focusEventArgsConverter);
        Resources.Add("MessageDateConverter", messageDateConverter);

        // Header
        var header = new HeaderView();
        header.SetValue(HeaderView.LeftImageAutomationIdProperty, "btn_DocumentCenter_Back");
        header.SetBinding(HeaderView.LeftImageCommandProperty, new Binding("BackCommand"));
        header.SetBinding(HeaderView.TextProperty, Translate("DocumentCenter_Title"));

        var bodyGrid = new Grid
        {
            RowDefinitions = new RowDefinitionCollection(new RowDefinition(GridLength.Star))
        };

        // Main content, hidden on API error or when the account is not ready
        var contentGrid = new Grid
        {
            ColumnDefinitions = new ColumnDefinitionCollection(new ColumnDefinition(GridLength.Star)),
            RowDefinitions = new RowDefinitionCollection(new RowDefinition(GridLength.Star))
        };
        Grid.SetRow(contentGrid, 0);
        contentGrid.SetBinding(VisualElement.IsVisibleProperty, new MultiBinding
        {
            Converter = (IMultiValueConverter)FindResource("AllTrueConverter"),
            Bindings =
            {
                new Binding("ShowApiError", converter: (IValueConverter)FindResource("InvertedBoolConverter")),
                new Binding("AccountNotReady", converter: (IValueConverter)FindResource("InvertedBoolConverter"))
            }
        });

        var loadedGrid = new Grid
        {
            Padding = new Thickness(0, 25, 0, 0),
            RowDefinitions = new RowDefinitionCollection(
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Star)),
            RowSpacing = 0
        };
        Grid.SetRow(loadedGrid, 0);
        loadedGrid.SetBinding(VisualElement.IsVisibleProperty,
            new Binding("IsLoading", converter: (IValueConverter)FindResource("InvertedBoolConverter")));

        // Description
        var descriptionLabel = new Label
        {
            Margin = new Thickness(20, 0),
            LineHeight = 1
        };
        Grid.SetRow(descriptionLabel, 0);
        descriptionLabel.Style = (Style)FindResource("BodyText");
        descriptionLabel.SetBinding(Label.TextProperty, Translate("DocumentCenter_Description"));
        descriptionLabel.SetValue(Label.TextColorProperty, FindResource("Black-80"));
        loadedGrid.Children.Add(descriptionLabel);

        // Member selection and sorting
        var memberGrid = new Grid
        {
            Margin = new Thickness(20, 0),
            ColumnDefinitions = new ColumnDefinitionCollection(
                new ColumnDefinition(GridLength.Star),
                new ColumnDefinition(GridLength.Auto)),
            ColumnSpacing = 16,
            RowDefinitions = new RowDefinitionCollection(
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto),
                new RowDefinition(GridLength.Auto)),
            RowSpacing = 0
        };
        Grid.SetRow(memberGrid, 1);
        memberGrid.SetBinding(VisualElement.IsVisibleProperty,
            new Binding("Members", converter: (IValueConverter)FindResource("IsListNotNullOrEmptyConverter")));

        var memberComboBox = new ComboBox
        {
            AutomationId = "comboBox_DocumentCenter_MemberOrDependent",
            Margin = new Thickness(0, 16, 0, 0)
        };
        memberComboBox.SetBinding(ComboBox.TitleProperty, Translate("Common_MemberOrDependent"));
        Grid.SetRow(memberComboBox, 0);
        Grid.SetColumn(memberComboBox, 0);
        memberComboBox.SetValue(ComboBox.ConverterProperty, memberOptionsDisableConverter);
        memberComboBox.SetValue(ComboBox.DisplayMemberPathProperty, "FullName");
        memberComboBox.SetDynamicResource(ComboBox.HighlightedColorProperty, "Primary");
        memberComboBox.SetBinding(ComboBox.ItemsSourceProperty, new Binding("Members"));
        memberComboBox.SetBinding(ComboBox.SelectedItemProperty, new Binding("SelectedMember", BindingMode.TwoWay));

        var focusBehavior = new EventToCommandBehavior
        {
            EventArgsConverter = focusEventArgsConverter,
            EventName = "Focused"
        };
        focusBehavior.SetBinding(EventToCommandBehavior.CommandProperty, new Binding("DropDownFocusChangedCommand"));
        memberComboBox.Behaviors.Add(focusBehavior);
        memberGrid.Children.Add(memberComboBox);

        var sortGrid = new Grid
        {
            AutomationId = "btn_DocumentCenter_Sort",
            ColumnDefinitions = new ColumnDefinitionCollection(
                new ColumnDefinition(GridLength.Auto),
                new ColumnDefinition(GridLength.Auto)),
            ColumnSpacing = 5,
            HorizontalOptions = LayoutOptions.Start,
            RowDefinitions = new RowDefinitionCollection(new RowDefinition(GridLength.Star)),
            VerticalOptions = LayoutOptions.Fill
        };
        Grid.SetRow(sortGrid, 0);
        Grid.SetColumn(sortGrid, 1);
        var sortTap = new TapGestureRecognizer();
        sortTap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("SortDocumentsCommand"));
        sortGrid.GestureRecognizers.Add(sortTap);

        var sortLabel = new Label
        {
            Margin = new Thickness(0, 0, 0, 15),
            HorizontalOptions = LayoutOptions.Start
        };
        Grid.SetRow(sortLabel, 0);
        Grid.SetColumn(sortLabel, 0);
        sortLabel.Style = (Style)FindResource("BodyText");
        sortLabel.StyleClass = new List<string> { "Bold" };
        sortLabel.SetBinding(Label.TextProperty, Translate("Common_Sort"));
        sortLabel.SetBinding(Label.TextColorProperty, new Binding("SortButtonColor"));
        sortLabel.VerticalOptions = LayoutOptions.End;
        sortGrid.Children.Add(sortLabel);

        var sortImage = new Image
        {
            Margin = new Thickness(0, 0, 0, 14),
            HeightRequest = 24,
            HorizontalOptions = LayoutOptions.Start
        };
        Grid.SetRow(sortImage, 0);
        Grid.SetColumn(sortImage, 1);
        sortImage.SetBinding(Image.SourceProperty, new Binding("CurrentSortImage"));
        sortImage.VerticalOptions = LayoutOptions.End;
        sortImage.WidthRequest = 24;
        var sortTint = new IconTintColorBehavior();
        sortTint.SetBinding(IconTintColorBehavior.TintColorProperty, new Binding("SortButtonColor"));
        sortImage.Behaviors.Add(sortTint);
        sortGrid.Children.Add(sortImage);
        memberGrid.Children.Add(sortGrid);

        var dependentLabel = new Label
        {
            Margin = new Thickness(0, 8, 0, 0)
        };
        Grid.SetRow(dependentLabel, 2);
        Grid.SetColumn(dependentLabel, 0);
        Grid.SetColumnSpan(dependentLabel, 2);
        dependentLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("HasDependentOlderThan12"));
        dependentLabel.Style = (Style)FindResource("BodyTextSmall");
        dependentLabel.SetBinding(Label.TextProperty, Translate("DocumentCenter_DependentDropdownMessage"));
        dependentLabel.SetValue(Label.TextColorProperty, FindResource("Black-80"));
        memberGrid.Children.Add(dependentLabel);
        loadedGrid.Children.Add(memberGrid);

        // Documents list
        var documentsView = new CollectionView
        {
            Margin = new Thickness(0, 24, 0, 0)
        };
        Grid.SetRow(documentsView, 2);
        documentsView.SetBinding(ItemsView.ItemsSourceProperty, new Binding("Documents"));
        documentsView.SelectionMode = SelectionMode.None;
        documentsView.SetBinding(VisualElement.IsVisibleProperty, new MultiBinding
        {
            Converter = (IMultiValueConverter)FindResource("AllFalseConverter"),
            Bindings =
            {
                new Binding("IsDocumentsLoading"),
                new Binding("IsLoading")
            }
        });

        var listHeader = new BoxView
        {
            HeightRequest = 1,
            VerticalOptions = LayoutOptions.Fill
        };
        listHeader.SetDynamicResource(VisualElement.BackgroundColorProperty, "Gray-300");
        documentsView.Header = listHeader;

        var documentTemplate = new DocumentTemplate { root = this };
        documentsView.ItemTemplate = new DataTemplate(documentTemplate.LoadDataTemplate);
        loadedGrid.Children.Add(documentsView);

        // Empty state
        var emptyView = new EmptyView();
        Grid.SetRow(emptyView, 2);
        emptyView.SetBinding(EmptyView.EmptyMessageProperty, Translate("DocumentCenter_NoDocuments"));
        emptyView.SetValue(EmptyView.IconProperty, "documents_empty");
        emptyView.SetBinding(VisualElement.IsVisibleProperty, new MultiBinding
        {
            Converter = (IMultiValueConverter)FindResource("AllTrueConverter"),
            Bindings =
            {
                new Binding("Documents", converter: (IValueConverter)FindResource("IsListNullOrEmptyConverter")),
                new Binding("IsDocumentsLoading", converter: (IValueConverter)FindResource("InvertedBoolConverter"))
            }
        });
        loadedGrid.Children.Add(emptyView);

        // Documents loading placeholders
        var documentsShimmerGrid = new Grid
        {
            Padding = new Thickness(20),
            ColumnDefinitions = new ColumnDefinitionCollection(new ColumnDefinition(GridLength.Star)),
            RowDefinitions = new RowDefinitionCollection(
                new RowDefinition(new GridLength(76)),
                new RowDefinition(new GridLength(76)),
                new RowDefinition(new GridLength(76))),
            RowSpacing = 10
        };
        Grid.SetRow(documentsShimmerGrid, 2);
        documentsShimmerGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsDocumentsLoading"));
        for (var row = 0; row < 3; row++)
        {
            documentsShimmerGrid.Children.Add(CreateDocumentShimmer(row));
        }
        loadedGrid.Children.Add(documentsShimmerGrid);
        contentGrid.Children.Add(loadedGrid);

        // Page loading placeholders
        var pageShimmerGrid = new Grid
        {
            Padding = new Thickness(20, 25, 20, 0),
            ColumnDefinitions = new ColumnDefinitionCollection(new ColumnDefinition(GridLength.Star)),
            RowDefinitions = new RowDefinitionCollection(
                new RowDefinition(new GridLength(181)),
                new RowDefinition(new GridLength(54)),
                new RowDefinition(new GridLength(76)),
                new RowDefinition(new GridLength(76)),
                new RowDefinition(new GridLength(76))),
            RowSpacing = 10
        };
        Grid.SetRow(pageShimmerGrid, 0);
        pageShimmerGrid.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsLoading"));
        pageShimmerGrid.Children.Add(CreateLoadableView(0, 181));
        var memberShimmer = CreateLoadableView(1, 44);
        memberShimmer.SetValue(LoadableView.ShimmerMarginProperty, new Thickness(0, 5));
        pageShimmerGrid.Children.Add(memberShimmer);
        pageShimmerGrid.Children.Add(CreateLoadableView(2, 76));
        pageShimmerGrid.Children.Add(CreateLoadableView(3, 76));
        pageShimmerGrid.Children.Add(CreateLoadableView(4, 76));
        contentGrid.Children.Add(pageShimmerGrid);
        bodyGrid.Children.Add(contentGrid);

        // Account not ready
        var accountErrorView = new GettingAccountReadyErrorView
        {
            Margin = new Thickness(20, 0)
        };
        Grid.SetRow(accountErrorView, 0);
        accountErrorView.SetBinding(VisualElement.IsVisibleProperty, new Binding("AccountNotReady"));
        accountErrorView.VerticalOptions = LayoutOptions.FillAndExpand;
        bodyGrid.Children.Add(accountErrorView);

        var baseView = new BaseView
        {
            Header = header,
            Body = bodyGrid
        };
        Content = baseView;
    }

    /// <summary>
    /// Builds one 76-high document placeholder; row places it in one of the three fixed 76-unit
    /// rows of the documents shimmer grid.
    /// </summary>
    private static ShimmerView CreateDocumentShimmer(int row)
    {
        var shimmer = new ShimmerView
        {
            HorizontalOptions = LayoutOptions.Fill,
            IsEnabled = true
        };
        Grid.SetRow(shimmer, row);
        // The shimmer binds IsDocumentsLoading itself as well, so it animates only while documents
        // load, on top of its parent grid's visibility binding.
        shimmer.SetBinding(CommonShimmerView.IsLoadingProperty, new Binding("IsDocumentsLoading"));
        shimmer.SetValue(CommonShimmerView.ShimmerHeightProperty, 76d);
        // Width of -1 leaves the shimmer unsized so HorizontalOptions.Fill stretches it across the
        // row.
        shimmer.SetValue(CommonShimmerView.ShimmerWidthProperty, -1d);
        return shimmer;
    }

    /// <summary>
    /// Builds one page placeholder; the height passed in matches its row, for example 181 for row
    /// 0, and row 1 passes 44 with a 5-unit vertical margin inside a 54 row.
    /// </summary>
    private static LoadableView CreateLoadableView(int row, double height)
    {
        var loadableView = new LoadableView
        {
            HorizontalOptions = LayoutOptions.Fill
        };
        Grid.SetRow(loadableView, row);
        loadableView.SetValue(LoadableView.OverrideHeightProperty, height);
        loadableView.SetValue(LoadableView.OverrideWidthProperty, -1d);
        // Each call creates its own BoxView, because a view can have only one parent.
        loadableView.SetValue(LoadableView.BaseControlProperty, new BoxView());
        return loadableView;
    }

    /// <summary>
    /// Looks in the page's own resources first, then the application's, so page-level converters
    /// shadow app-wide ones with the same key. Returns null when neither has the key, which makes
    /// the casts at call sites yield null rather than throw.
    /// </summary>
    private object FindResource(string key)
    {
        if (Resources.TryGetValue(key, out var value))
        {
            return value;
        }

        // Using `?.` with `== true` makes a missing Application.Current count as not found, so the
        // lookup returns null instead of throwing.
        if (Application.Current?.Resources.TryGetValue(key, out value) == true)
        {
            return value;
        }

        return null;
    }

    /// <summary>
    /// Passing null as the service provider means the extension gets no target context.
    /// </summary>
    private static BindingBase Translate(string key) =>
        ((IMarkupExtension<BindingBase>)new TranslateExtension { Source = key }).ProvideValue(null);
}
