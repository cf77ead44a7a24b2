/*
 * Sets the bar's Progress to CurrentStep divided by TotalSteps whenever either property changes.
 */
namespace Bradadex.Member.Mobile.Controls;

/// <summary>
/// Progress bar filled to CurrentStep out of TotalSteps.
/// </summary>
public class StepProgressBar : ProgressBar
{
    public static readonly BindableProperty CurrentStepProperty =
        BindableProperty.Create(nameof(CurrentStep), typeof(int), typeof(StepProgressBar), 0, propertyChanged: OnStepsChanged);

    public static readonly BindableProperty TotalStepsProperty =
        BindableProperty.Create(nameof(TotalSteps), typeof(int), typeof(StepProgressBar), 0, propertyChanged: OnStepsChanged);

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
        var bar = (StepProgressBar)bindable;
        // The double cast avoids integer division, which would turn 3/4 into 0; the TotalSteps
        // check avoids dividing by zero and the clamp keeps 0..1, so 3 of 4 gives 0.75, 5 of 4
        // gives 1, -1 of 4 gives 0, and any step with TotalSteps 0 gives 0.
        bar.Progress = bar.TotalSteps > 0 ? Math.Clamp((double)bar.CurrentStep / bar.TotalSteps, 0, 1) : 0;
    }
}
