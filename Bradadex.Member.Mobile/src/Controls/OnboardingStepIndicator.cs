/*
 * Rebuilds a row of round dots whenever CurrentStep or TotalSteps changes, giving the primary
 * colour only to the dot whose 1-based position equals CurrentStep.
 */
namespace Bradadex.Member.Mobile.Controls;

/// <summary>
/// One dot per step of TotalSteps; the dot of CurrentStep (counted from 1) is filled.
/// </summary>
public class OnboardingStepIndicator : HorizontalStackLayout
{
    const double DotSize = 8;

    public static readonly BindableProperty CurrentStepProperty =
        BindableProperty.Create(nameof(CurrentStep), typeof(int), typeof(OnboardingStepIndicator), 0, propertyChanged: OnStepsChanged);

    public static readonly BindableProperty TotalStepsProperty =
        BindableProperty.Create(nameof(TotalSteps), typeof(int), typeof(OnboardingStepIndicator), 0, propertyChanged: OnStepsChanged);

    public OnboardingStepIndicator()
    {
        Spacing = 8;
    }

    public int CurrentStep
    {
        get => (int)GetValue(CurrentStepProperty);
        set => SetValue(CurrentStepProperty, value);
    }

    public int TotalSteps
    {
        get => (int)GetValue(TotalStepsProperty);
        set => SetValue(TotalStepsProperty, value);
    }

    static void OnStepsChanged(BindableObject bindable, object oldValue, object newValue)
    {
        var indicator = (OnboardingStepIndicator)bindable;
        // Every change of either property rebuilds the whole row, so the two can be set in any
        // order.
        indicator.Children.Clear();
        // Steps run from 1 to TotalSteps, so CurrentStep 0 (the default) or one beyond TotalSteps
        // fills no dot; TotalSteps 3 with CurrentStep 2 gives grey, primary, grey.
        for (var step = 1; step <= indicator.TotalSteps; step++)
        {
            // A corner radius of half the size turns the 8-unit square into a circle.
            var dot = new BoxView { WidthRequest = DotSize, HeightRequest = DotSize, CornerRadius = DotSize / 2 };
            dot.SetDynamicResource(BoxView.ColorProperty, step == indicator.CurrentStep ? "Primary" : "Gray-300");
            indicator.Children.Add(dot);
        }
    }
}
