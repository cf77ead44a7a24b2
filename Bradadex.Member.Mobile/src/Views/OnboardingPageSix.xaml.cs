/*
 * Onboarding page that binds its view model and, when the screen height is below 750, caps image
 * height and label width in proportion to that height.
 */
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

public partial class OnboardingPageSix : BaseOnboardingPage
{
    /// <summary>
    /// These defaults stay in effect when the screen height is 750 or more.
    /// </summary>
    public double MaxImageHeight { get; private set; } = Double.PositiveInfinity;
    public double MaxLabelWidth { get; private set; } = -1d;
    
    public OnboardingPageSix(OnboardingViewModelSix viewModel) : base(viewModel)
    {
        InitializeComponent();
        
        BindingContext = viewModel;
        CalculateMaxImageSize();
    }
    
    private void CalculateMaxImageSize()
    {
        if (Constants.ScreenHeight < 750)
        {
            // With a screen height of 700, this gives 245 and a label width of 264.6.
            MaxImageHeight = Constants.ScreenHeight * 0.35;
            MaxLabelWidth = MaxImageHeight * 1.08;
        }
    }
}
