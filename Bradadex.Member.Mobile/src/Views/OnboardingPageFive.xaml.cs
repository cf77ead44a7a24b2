namespace Bradadex.Member.Mobile.Views;

using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Maui.Controls.Xaml;
using Extensions.Localization;
using Controls;
using ViewModels;
using Behavior;

/// <summary>
/// Onboarding page five.
/// </summary>
public partial class OnboardingPageFive : BaseOnboardingPage
{
    /// <summary>
    /// Initializes the <see cref="OnboardingPageFive"/> class.
    /// </summary>
    /// <param name="viewModel">The view model.</param>
    public OnboardingPageFive(OnboardingViewModelFive viewModel)
        : base(viewModel)
    {
        this.InitializeComponent();
        this.BindingContext = viewModel;
        this.CalculateMaxImageSize();
    }

    /// <summary>
    /// Gets the Max image height.
    /// </summary>
    public double MaxImageHeight { get; private set; } = double.PositiveInfinity;

    /// <summary>
    /// Gets the Max label width.
    /// </summary>
    public double MaxLabelWidth { get; private set; } = -1;

    private void VerticalStackLayout_SizeChanged(object sender, EventArgs e)
    {
        if (sender is VerticalStackLayout parent)
        {
            var parentSize = parent.Measure(this.onboardingCarousel.Width, double.PositiveInfinity);
            // Grows only, never shrinks: slides report heights in turn, so the carousel ends up as
            // tall as the tallest slide measured and keeps that height when scrolling to a shorter
            // one.
            this.onboardingCarousel.HeightRequest = Math.Max(this.onboardingCarousel.HeightRequest, parentSize.Height);
            // Deferred to the dispatcher so the slide is invalidated after the current
            // size-changed pass completes.
            this.Dispatcher.Dispatch(() => parent.InvalidateMeasure());
        }
    }

    private void CalculateMaxImageSize()
    {
        // Taller screens keep the defaults, leaving image height unbounded and label width at -1,
        // which means no width is requested.
        if (Constants.ScreenHeight < 750)
        {
            this.MaxImageHeight = Constants.ScreenHeight * 0.35; // Reduce max image height for small screens
            // Matches the container's 1.08 aspect ratio so the caption is as wide as the image,
            // e.g. a 700 screen gives 245 height and a 264.6 width.
            this.MaxLabelWidth = this.MaxImageHeight * 1.08;
        }
    }
}
