/*
 * A popup that cannot be dismissed by tapping outside, showing a bound title and message while a
 * spinner path rotates; the rotation starts in the constructor and is aborted by name when the
 * popup closes.
 */
using CommunityToolkit.Maui.Views;

namespace Bradadex.Member.Mobile.Controls.Dialog;

public partial class LoadingOverlay : BradadexDialog
{
    public static readonly BindableProperty TitleProperty = BindableProperty.Create(
        nameof(Title),
        typeof(string),
        typeof(LoadingOverlay));

    public static readonly BindableProperty MessageProperty = BindableProperty.Create(
        nameof(Message),
        typeof(string),
        typeof(LoadingOverlay));

    public string Title
    {
        get => (string)GetValue(TitleProperty);
        set => SetValue(TitleProperty, value);
    }
    
    public string Message
    {
        get => (string)GetValue(MessageProperty);
        set => SetValue(MessageProperty, value);
    }

    public LoadingOverlay()
    {
        // Tapping outside is disabled, so the overlay stays until code closes it.
        CanBeDismissedByTappingOutsideOfPopup = false;
        
        InitializeComponent();
        // Binding to itself lets the XAML bind directly to Title and Message.
        BindingContext = this;
        
        // Must follow InitializeComponent, since the spinner is looked up by name in the loaded
        // XAML.
        StartSpinnerAnimation();
    }

    private void StartSpinnerAnimation()
    {
        var spinnerCircle = this.FindByName<Microsoft.Maui.Controls.Shapes.Path>("SpinnerCircle");
        
        var rotateAnimation = new Microsoft.Maui.Controls.Animation(
            v => spinnerCircle.Rotation = v, 
            0, 
            360);
            
        // One full turn per 2000 ms at 16 ms frame steps, repeating until aborted; the finish
        // callback resets the rotation to 0.
        rotateAnimation.Commit(Content, "rotate", 16, 2000, 
            Microsoft.Maui.Easing.Linear, 
            (v, c) => spinnerCircle.Rotation = 0, 
            repeat: () => true);
    }
    
    private void StopSpinnerAnimation()
    {
        // The owner (Content) and the name "rotate" must match the Commit call, or the abort will
        // not find the animation.
        Content.AbortAnimation("rotate");
    }
    
    protected override Task OnClosed(object result, bool wasDismissedByTappingOutsideOfPopup, CancellationToken token = default)
    {
        StopSpinnerAnimation(); 
        return base.OnClosed(result, wasDismissedByTappingOutsideOfPopup, token);
    }
}
