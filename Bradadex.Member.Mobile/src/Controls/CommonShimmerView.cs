/*
 * Shows a placeholder only while IsLoading is true and, once a platform is attached, fades its
 * opacity from 1 to 0.4 repeatedly until loading ends. The size and margin properties pass
 * straight through to HeightRequest, WidthRequest and Margin. Changes to IsLoading and to the
 * handler both lead into UpdateLoading, the one place where the pulse is started or stopped.
 */
using Microsoft.Maui.Animations;

namespace Bradadex.Member.Mobile.Controls;

/// <summary>
/// Loading placeholder: visible only while IsLoading, sized by ShimmerHeight and ShimmerWidth (-1
/// leaves that side to the layout) and pulsing its opacity when a platform can animate it. Its
/// colour is the BackgroundColor set by ShimmerView or LightShimmerView.
/// </summary>
public class CommonShimmerView : ContentView
{
    /// <summary>
    /// Abort and Animate must use the same name, so that a new pulse replaces the old one instead
    /// of running beside it.
    /// </summary>
    const string PulseAnimation = "ShimmerPulse";

    public static readonly BindableProperty IsLoadingProperty =
        BindableProperty.Create(nameof(IsLoading), typeof(bool), typeof(CommonShimmerView), false,
            propertyChanged: (bindable, oldValue, newValue) => ((CommonShimmerView)bindable).UpdateLoading());

    public static readonly BindableProperty ShimmerHeightProperty =
        BindableProperty.Create(nameof(ShimmerHeight), typeof(double), typeof(CommonShimmerView), -1d,
            propertyChanged: (bindable, oldValue, newValue) => ((CommonShimmerView)bindable).HeightRequest = (double)newValue);

    public static readonly BindableProperty ShimmerWidthProperty =
        BindableProperty.Create(nameof(ShimmerWidth), typeof(double), typeof(CommonShimmerView), -1d,
            propertyChanged: (bindable, oldValue, newValue) => ((CommonShimmerView)bindable).WidthRequest = (double)newValue);

    public static readonly BindableProperty ShimmerMarginProperty =
        BindableProperty.Create(nameof(ShimmerMargin), typeof(Thickness), typeof(CommonShimmerView), default(Thickness),
            propertyChanged: (bindable, oldValue, newValue) => ((CommonShimmerView)bindable).Margin = (Thickness)newValue);

    public static readonly BindableProperty ShimmerCornerRadiusProperty =
        BindableProperty.Create(nameof(ShimmerCornerRadius), typeof(double), typeof(CommonShimmerView), 0d);

    public CommonShimmerView()
    {
        // Matches the false IsLoading default, whose callback never fires for the initial value.
        IsVisible = false;
    }

    public bool IsLoading
    {
        get => (bool)GetValue(IsLoadingProperty);
        set => SetValue(IsLoadingProperty, value);
    }

    public double ShimmerHeight
    {
        get => (double)GetValue(ShimmerHeightProperty);
        set => SetValue(ShimmerHeightProperty, value);
    }

    public double ShimmerWidth
    {
        get => (double)GetValue(ShimmerWidthProperty);
        set => SetValue(ShimmerWidthProperty, value);
    }

    public Thickness ShimmerMargin
    {
        get => (Thickness)GetValue(ShimmerMarginProperty);
        set => SetValue(ShimmerMarginProperty, value);
    }

    /// <summary>The corner radius the placeholder is drawn with.</summary>
    public double ShimmerCornerRadius
    {
        get => (double)GetValue(ShimmerCornerRadiusProperty);
        set => SetValue(ShimmerCornerRadiusProperty, value);
    }

    /// <summary>
    /// Runs UpdateLoading again when a handler is attached, because IsLoading may already have been
    /// true before the animation services could be reached. On detach Handler is null, so the pulse
    /// is stopped and not restarted.
    /// </summary>
    protected override void OnHandlerChanged()
    {
        base.OnHandlerChanged();
        UpdateLoading();
    }

    /// <summary>
    /// Each call stops any running pulse and resets Opacity to 1, so stopping partway through a
    /// fade never leaves the view dimmed. The repeat callback is checked at the end of every 800 ms
    /// cycle; while IsLoading is still true, the fade starts again at 1, jumping back up from 0.4.
    /// </summary>
    void UpdateLoading()
    {
        IsVisible = IsLoading;
        this.AbortAnimation(PulseAnimation);
        Opacity = 1;

        // Without a platform (no animation manager) the placeholder stays still.
        if (IsLoading && Handler?.MauiContext?.Services.GetService(typeof(IAnimationManager)) is not null)
            this.Animate(PulseAnimation, new Microsoft.Maui.Controls.Animation(v => Opacity = v, 1, 0.4), length: 800, easing: Easing.SinInOut, repeat: () => IsLoading);
    }
}
