/*
 * Stacks two centred labels around an activity indicator, with the label texts and the indicator's
 * running state bound to this view's own properties rather than to the binding context. Visibility
 * drives the spinner through the IsVisible binding, and OnPageDisappearing is a command the
 * hosting page can run to stop it while the view itself stays visible.
 */
using System.Windows.Input;

namespace Bradadex.Member.Mobile.Controls;

/// <summary>
/// Full-area wait screen: TopText above a running activity indicator above BottomText. The
/// indicator runs while the screen is visible; OnPageDisappearing stops it when its page leaves.
/// </summary>
public class LoadingScreen : ContentView
{
    public static readonly BindableProperty TopTextProperty =
        BindableProperty.Create(nameof(TopText), typeof(string), typeof(LoadingScreen));

    public static readonly BindableProperty BottomTextProperty =
        BindableProperty.Create(nameof(BottomText), typeof(string), typeof(LoadingScreen));

    readonly ActivityIndicator _indicator = new();

    public LoadingScreen()
    {
        var top = new Label { HorizontalTextAlignment = TextAlignment.Center };
        top.SetBinding(Label.TextProperty, new Binding(nameof(TopText), source: this));
        var bottom = new Label { HorizontalTextAlignment = TextAlignment.Center };
        bottom.SetBinding(Label.TextProperty, new Binding(nameof(BottomText), source: this));
        // The source is this view, so showing or hiding the screen starts or stops the spinner
        // with no further code.
        _indicator.SetBinding(ActivityIndicator.IsRunningProperty, new Binding(nameof(IsVisible), source: this));
        _indicator.SetDynamicResource(ActivityIndicator.ColorProperty, "Primary");

        Content = new VerticalStackLayout { Spacing = 16, VerticalOptions = LayoutOptions.Center, Children = { top, _indicator, bottom } };
        // Stops the spinner without hiding the screen or changing IsVisible.
        OnPageDisappearing = new Command(() => _indicator.IsRunning = false);
    }

    public string TopText
    {
        get => (string)GetValue(TopTextProperty);
        set => SetValue(TopTextProperty, value);
    }

    public string BottomText
    {
        get => (string)GetValue(BottomTextProperty);
        set => SetValue(BottomTextProperty, value);
    }

    public ICommand OnPageDisappearing { get; }
}
