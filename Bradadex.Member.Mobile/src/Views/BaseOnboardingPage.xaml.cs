/*
 * Shows one onboarding step as a fading page, bound to the view model passed to the constructor.
 * Four bindable properties feed optional step chrome. When GoToDashboardCommand changes while no
 * ControlTemplate is set, the page takes a template with a header and a progress bar stacked above
 * its own content. A page that never sets that command, or that already has a template, keeps its
 * own layout.
 */
using System.Windows.Input;
using Microsoft.Maui.Controls;
using Bradadex.Member.Mobile.Controls;
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

public partial class BaseOnboardingPage : FadePage
{
    /// <summary>
    /// The ??= keeps any template already assigned, so later command changes, including setting it
    /// back to null, never remove or replace the step chrome.
    /// </summary>
    public static readonly BindableProperty GoToDashboardCommandProperty = BindableProperty.Create(nameof(GoToDashboardCommand), typeof(ICommand), typeof(BaseOnboardingPage),
        propertyChanged: (bindable, oldValue, newValue) => ((BaseOnboardingPage)bindable).ControlTemplate ??= StepTemplate);
    public static readonly BindableProperty OnboardingStepTitleProperty = BindableProperty.Create(nameof(OnboardingStepTitle), typeof(string), typeof(BaseOnboardingPage));
    /// <summary>
    /// Like TotalSteps, it defaults to 0 and is only passed on to the progress bar, with no range
    /// check here.
    /// </summary>
    public static readonly BindableProperty CurrentStepProperty = BindableProperty.Create(nameof(CurrentStep), typeof(int), typeof(BaseOnboardingPage));
    public static readonly BindableProperty TotalStepsProperty = BindableProperty.Create(nameof(TotalSteps), typeof(int), typeof(BaseOnboardingPage));

    // A step that leaves its header to this page (it sets GoToDashboardCommand) is shown under the step header: back,
    // the step title, the close button to the dashboard and the progress bar.
    static readonly ControlTemplate StepTemplate = new(() =>
    {
        var header = new HeaderView { RightImage = "cancel", ShowRightImage = true, ShowSeperatorLine = false };
        // Each binding reads from the page using the template, not from its BindingContext, so a
        // step supplies these values by setting the page's own properties.
        header.SetBinding(HeaderView.LeftImageCommandProperty, new Binding(nameof(BackCommand), source: RelativeBindingSource.TemplatedParent));
        header.SetBinding(HeaderView.RightImageCommandProperty, new Binding(nameof(GoToDashboardCommand), source: RelativeBindingSource.TemplatedParent));
        header.SetBinding(HeaderView.TextProperty, new Binding(nameof(OnboardingStepTitle), source: RelativeBindingSource.TemplatedParent));
        var progress = new StepProgressBar { HeightRequest = 5 };
        progress.SetBinding(StepProgressBar.CurrentStepProperty, new Binding(nameof(CurrentStep), source: RelativeBindingSource.TemplatedParent));
        progress.SetBinding(StepProgressBar.TotalStepsProperty, new Binding(nameof(TotalSteps), source: RelativeBindingSource.TemplatedParent));
        // Header and progress bar take their natural heights in the first two rows. The star row
        // takes the remaining space, where the ContentPresenter shows the page's Content.
        var step = new Grid { RowDefinitions = [new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Auto), new RowDefinition(GridLength.Star)] };
        step.Add(header, 0, 0);
        step.Add(progress, 0, 1);
        step.Add(new ContentPresenter(), 0, 2);
        return step;
    });

    /// <summary>
    /// Each onboarding step passes its own view model; the page shows it full-screen.
    /// </summary>
    public BaseOnboardingPage(OnboardingViewModelBase viewModel)
    {
        InitializeComponent();
        // Set after InitializeComponent so XAML bindings resolve against this view model.
        BindingContext = viewModel;
    }

    public ICommand GoToDashboardCommand { get => (ICommand)GetValue(GoToDashboardCommandProperty); set => SetValue(GoToDashboardCommandProperty, value); }

    public string OnboardingStepTitle { get => (string)GetValue(OnboardingStepTitleProperty); set => SetValue(OnboardingStepTitleProperty, value); }

    public int CurrentStep { get => (int)GetValue(CurrentStepProperty); set => SetValue(CurrentStepProperty, value); }

    public int TotalSteps { get => (int)GetValue(TotalStepsProperty); set => SetValue(TotalStepsProperty, value); }
}
