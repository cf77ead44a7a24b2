/*
 * Overlays a placeholder Border on a host for BaseControl in one Grid cell and switches which of
 * the two is visible from IsLoading. IsLoading and BaseControl changes go through OnStateChanged,
 * which swaps the content and both visibilities. The size, margin and corner properties go through
 * UpdateShimmer, which only reshapes the placeholder. The constructor's IsLoading binding to the
 * context is replaced if a caller sets or binds IsLoading directly.
 */
using Microsoft.Maui.Controls.Shapes;

namespace Bradadex.Member.Mobile.Controls;

/// <summary>
/// Shows BaseControl, or a shimmer placeholder of OverrideHeight x OverrideWidth (-1 leaves a side
/// to the layout) while IsLoading. Unless bound otherwise, IsLoading follows the IsLoading of the
/// binding context.
/// </summary>
public class LoadableView : ContentView
{
    public static readonly BindableProperty IsLoadingProperty =
        BindableProperty.Create(nameof(IsLoading), typeof(bool), typeof(LoadableView), false, propertyChanged: OnStateChanged);

    public static readonly BindableProperty BaseControlProperty =
        BindableProperty.Create(nameof(BaseControl), typeof(View), typeof(LoadableView), propertyChanged: OnStateChanged);

    public static readonly BindableProperty OverrideHeightProperty =
        BindableProperty.Create(nameof(OverrideHeight), typeof(double), typeof(LoadableView), -1d, propertyChanged: OnShimmerChanged);

    public static readonly BindableProperty OverrideWidthProperty =
        BindableProperty.Create(nameof(OverrideWidth), typeof(double), typeof(LoadableView), -1d, propertyChanged: OnShimmerChanged);

    public static readonly BindableProperty CornerRadiusProperty =
        BindableProperty.Create(nameof(CornerRadius), typeof(float), typeof(LoadableView), 4f, propertyChanged: OnShimmerChanged);

    public static readonly BindableProperty ShimmerMarginProperty =
        BindableProperty.Create(nameof(ShimmerMargin), typeof(Thickness), typeof(LoadableView), default(Thickness), propertyChanged: OnShimmerChanged);

    /// <summary>
    /// Starts hidden because OnStateChanged runs only on a change, so while IsLoading stays at its
    /// false default the placeholder must already be off.
    /// </summary>
    readonly Border _shimmer = new() { StrokeThickness = 0, IsVisible = false };
    readonly ContentView _base = new();

    public LoadableView()
    {
        _shimmer.SetDynamicResource(BackgroundColorProperty, "Shimmer-Grey");
        SetBinding(IsLoadingProperty, new Binding("IsLoading"));
        // Both children share the single Grid cell, so the placeholder sits over the host's space
        // and, with both overrides at -1, is sized by the Grid.
        Content = new Grid { Children = { _base, _shimmer } };
        // Applies the -1 sizes and the 4-unit corner radius once, since default values never raise
        // OnShimmerChanged.
        UpdateShimmer();
    }

    public bool IsLoading
    {
        get => (bool)GetValue(IsLoadingProperty);
        set => SetValue(IsLoadingProperty, value);
    }

    public View BaseControl
    {
        get => (View)GetValue(BaseControlProperty);
        set => SetValue(BaseControlProperty, value);
    }

    public double OverrideHeight
    {
        get => (double)GetValue(OverrideHeightProperty);
        set => SetValue(OverrideHeightProperty, value);
    }

    public double OverrideWidth
    {
        get => (double)GetValue(OverrideWidthProperty);
        set => SetValue(OverrideWidthProperty, value);
    }

    public float CornerRadius
    {
        get => (float)GetValue(CornerRadiusProperty);
        set => SetValue(CornerRadiusProperty, value);
    }

    public Thickness ShimmerMargin
    {
        get => (Thickness)GetValue(ShimmerMarginProperty);
        set => SetValue(ShimmerMarginProperty, value);
    }

    static void OnStateChanged(BindableObject bindable, object oldValue, object newValue)
    {
        // BaseControl stays in place (its bindings keep their context) and is hidden while the shimmer shows.
        var view = (LoadableView)bindable;
        view._base.Content = view.BaseControl;
        view._base.IsVisible = !view.IsLoading;
        view._shimmer.IsVisible = view.IsLoading;
    }

    static void OnShimmerChanged(BindableObject bindable, object oldValue, object newValue) =>
        ((LoadableView)bindable).UpdateShimmer();

    void UpdateShimmer()
    {
        // -1 means no size request, so for example OverrideHeight 40 with OverrideWidth -1 gives a
        // 40-unit-high bar stretched to the available width.
        _shimmer.HeightRequest = OverrideHeight;
        _shimmer.WidthRequest = OverrideWidth;
        _shimmer.Margin = ShimmerMargin;
        // A new RoundRectangle is built on every call, so a CornerRadius change reaches the
        // placeholder only through this method.
        _shimmer.StrokeShape = new RoundRectangle { CornerRadius = CornerRadius };
    }
}
