/*
 * Builds the deductibles-and-limits page in code on top of its XAML: the constructor adds a
 * stack-noncompliance banner, templates for two segmented controls and a row template shared by
 * two lists, then makes the view model the binding context. It also fills empty scroll views
 * inside three collection views with a "no data" placeholder. When the appearing animation ends,
 * the page starts the view model's load command or joins the run already in progress, and after it
 * finishes records the feature through the service and saves. A busy flag keeps overlapping calls
 * from loading twice.
 */
using Microsoft.Maui.Controls.Internals;
using CommunityToolkit.Maui.Views;
using Bradadex.Member.Mobile.Controls;
using Bradadex.Member.Mobile.Extensions;
using Bradadex.Member.Mobile.Extensions.Localization;
using Bradadex.Member.Mobile.Resources.Strings.Common;
using Bradadex.Member.Mobile.Resources.Strings.DeductiblesAndLimits;
using Bradadex.Member.Mobile.SavedState.Services;
using Bradadex.Member.Mobile.ViewModels;
using Bradadex.Member.Mobile.Views.DeductibleAndLimits.Subviews;

namespace Bradadex.Member.Mobile.Views;

public partial class DeductibleAndLimitsPage : FadePage
{
    /// <summary>
    /// Read by the banner's tap handler and by the load logic after the constructor sets it.
    /// </summary>
    DeductibleAndLimitsViewModel _viewModel;
    readonly BradadexService _service;

    public DeductibleAndLimitsPage(
        DeductibleAndLimitsViewModel viewModel,
        BradadexService service)
    {
        InitializeComponent();
        // The banner's bindings resolve once the view model becomes BindingContext further down.
        SetStackNoncompliantIcon();
        // The plan-type template's CreateContent becomes the factory of a ControlTemplate, so each
        // tab gets its own fresh content.
        PlanTypeSegmentedControl.DisplayControlTemplate = new ControlTemplate(CreatePlanTypeTabTemplate().CreateContent);
        NetworkStatusSegmentedControl.DisplayControlTemplate = CreateNetworkStatusTemplate();
        // One template instance serves both lists, so their rows look the same.
        var deductibleRow = CreateDeductiblesLimitsTemplate();
        BindableLayout.SetItemTemplate(DeductiblesAndLimitsLayout, deductibleRow);
        BindableLayout.SetItemTemplate(OutOfPocketItemsLayout, deductibleRow);

        _service = service;

        BindingContext = _viewModel = viewModel;

        var safeScrollViews = new object[]
        {
            ScrollInNetworkDeductibles,
            ScrollInNetworkPrescriptionDeductibles,
            ScrollOutofNetworkDeductibles
        };

        // ToList collects every match before the loop runs, because the loop swaps ScrollView
        // content and must not change what the query is still reading. A scroll view is matched
        // only when its content is a StackLayout with no children.
        foreach (var element in (from CollectionView collectionView in safeScrollViews from IView element in collectionView.GetChildrenVT() where ((ScrollView)element).Content is StackLayout set && set.Children.Count == 0 select element).ToList())
        {
            var content = new StackLayout { HorizontalOptions = LayoutOptions.Center };

            content.Add(new Label
            {
                Text = DeductiblesAndLimitsStrings.NoDataAvailable
            });

            content.Add(new InformationButton
            {
                StatusBadgeWidth = 20,
                HorizontalOptions = LayoutOptions.Center
            });

            content.Add(new InformationChip
            {
                StatusBadgeWidth = 100,
                HorizontalOptions = LayoutOptions.Center
            });

            ((ScrollView)element).Content = content;
        }
    }

    void SetStackNoncompliantIcon()
    {
        var cardView = new CardView { PropagateScrollEvents = false, BackgroundColor = this.Primary };

        var info = new MaterialIcon
        {
            Icon = MaterialOutlinedRounded.Warning,
            IconBrush = (Color)Application.Current.Resources["White"]
        };

        var text = new Label
        {
            Style = (Style)Application.Current.Resources["Body2-Bold-White"],
            HorizontalOptions = LayoutOptions.Start
        };

        // Text and icon bind to the same flag, and each uses its own converter to turn it into a
        // label or an icon.
        text.SetBinding(Label.TextProperty, new Binding("SelectedPerson.Result.IsStackNoncompliant", converter: NoncompliantTextConverter));
        info.SetBinding(MaterialIcon.IconProperty, new Binding("SelectedPerson.Result.IsStackNoncompliant", converter: NoncompliantIconConverter));

        var tap = new TapGestureRecognizer();

        // The view model is read when the tap happens, so the dialog shows whichever person is
        // selected at that moment.
        tap.Tapped += (_sender, _args) =>
        {
            var dialog = new NoStackDialog(_viewModel.SelectedPerson.Result.StackBenefitPeriod, noncompliantHistory: _viewModel.SelectedPerson.Result.IsStackNoncompliant);
            var popup = new Popup { Content = dialog };

            Application.Current.MainPage.ShowPopup(popup);
        };

        cardView.GestureRecognizers.Add(tap);

        // The warning icon and the chevron take only their natural width, and the star column
        // gives the text the rest of the row.
        var row = new Grid
        {
            ColumnDefinitions =
            [
                new ColumnDefinition(new GridLength(1, GridUnitType.Auto)),
                new ColumnDefinition(new GridLength(1, GridUnitType.Star)),
                new ColumnDefinition(new GridLength(1, GridUnitType.Auto))
            ],

            RowDefinitions = [new RowDefinition(new GridLength(0, GridUnitType.Auto))]
        };

        row.Add(info, 0, 0);
        row.Add(text, 1, 0);
        row.Add(new MaterialIcon { Icon = MaterialOutlinedRounded.Chevron_right, IconBrush = (Color)Application.Current.Resources["White"], FlipIconForRightToLeft = true, HorizontalOptions = LayoutOptions.End }, 2, 0);

        cardView.Content = row;

        CardStackNoncompliant.Content = cardView;
    }

    object GetResource(string key)
    {
        // Page resources come first, then application resources. A key found in neither makes the
        // application dictionary's indexer throw.
        return Resources.TryGetValue(key, out var value) ? value : Application.Current.Resources[key];
    }

    ControlTemplate CreateNetworkStatusTemplate()
    {
        // The factory runs for each templated tab, so each tab gets its own label, grid and name
        // scope.
        return new ControlTemplate(() =>
        {
            var content = new Label
            {
                StyleId = "content",
                HorizontalOptions = LayoutOptions.Fill,
                HorizontalTextAlignment = TextAlignment.Center,
                Style = (Style)GetResource("TabLabel-Small"),
                VerticalOptions = LayoutOptions.Fill,
                VerticalTextAlignment = TextAlignment.Center
            };

            var status = new TranslateExtension
            {
                Path = "Status",
                Converter = (IValueConverter)GetResource("NetworkStatusLocalizerConverter")
            };

            // Calling ProvideValue turns the markup extension into a binding on "Status" that runs
            // through the localizing converter.
            content.SetBinding(Label.TextProperty, ((IMarkupExtension<BindingBase>)status).ProvideValue(null));

            var grid = new Grid { Padding = new Thickness(0, 10) };

            // The visual-state setters below find the label by its TargetName "content" through
            // this scope.
            var scope = new NameScope();
            NameScope.SetNameScope(grid, scope);
            ((INameScope)scope).RegisterName("content", content);

            // Each tab's item comes through the templated parent's Content, so "Status" resolves
            // against that item.
            grid.SetBinding(BindableObject.BindingContextProperty, new Binding("Content", source: RelativeBindingSource.TemplatedParent));

            VisualStateManager.SetVisualStateGroups(grid, new VisualStateGroupList
            {
                new VisualStateGroup
                {
                    Name = "CheckedStates",
                    States =
                    {
                        new VisualState
                        {
                            Name = "Checked",
                            Setters = { new Setter { TargetName = "content", Property = Label.TextColorProperty, Value = GetResource("Primary") } }
                        },
                        new VisualState
                        {
                            Name = "Unchecked",
                            Setters = { new Setter { TargetName = "content", Property = Label.TextColorProperty, Value = GetResource("Gray-600") } }
                        }
                    }
                }
            });

            grid.Children.Add(content);

            return grid;
        });
    }

    bool _isBusy;

    protected override async Task OnAppearingAnimationEnd()
    {
        // A second call while a load is in progress returns at once instead of starting another
        // load.
        if (_isBusy)
        {
            return;
        }

        try
        {
            _isBusy = true;

            // A new load starts only when no dependent command is running. Otherwise the run that
            // is already going is awaited.
            if (!await _viewModel.LoadDataCommand.AreDependentCommandsRunning())
            {
                await _viewModel.LoadDataCommand.ExecuteAsync(false);
            }

            // This awaits the command's current run in either case, so the lines below run only
            // after loading has finished.
            await _viewModel.LoadDataCommand.ExecutionTask!;

            // An exception from loading skips these two calls, but finally still clears the flag.
            _service.FeatureLast(EnumDashboard.DeductiblesView);
            _service.PatternSave();
        }
        finally
        {
            _isBusy = false;
        }
    }

    /// <summary>
    /// The chained constructor runs first with null dependencies, so ThrowRelease is reached only
    /// after the page has been built.
    /// </summary>
    public DeductibleAndLimitsPage() : this(null, null)
    {
        EnvironmentExtensions.ThrowRelease();
    }
}
