/*
 * Keeps the view's height equal to its width divided by AspectRatio, recomputing it after each
 * size allocation and whenever AspectRatio changes. Until layout gives a positive width,
 * InitialWidth less the horizontal margin is used instead.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Layouts;
namespace Bradadex.Member.Mobile.Controls;

public class AspectRatioContainer : ContentView
{
    public static readonly BindableProperty AspectRatioProperty =
        BindableProperty.Create(nameof(AspectRatio), typeof(double), typeof(AspectRatioContainer),
        1d, BindingMode.OneWay, propertyChanged: OnAspectRatioChanged);

    public double AspectRatio
    {
        get => (double)GetValue(AspectRatioProperty);
        set => SetValue(AspectRatioProperty, value);
    }

    public static readonly BindableProperty InitialWidthProperty =
    BindableProperty.Create(nameof(InitialWidth), typeof(double), typeof(AspectRatioContainer),
    Constants.ScreenWidth, BindingMode.OneWay);

    public double InitialWidth
    {
        get => (double)GetValue(InitialWidthProperty);
        set => SetValue(InitialWidthProperty, value);
    }

    private static void OnAspectRatioChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (bindable is AspectRatioContainer container)
        {
            container.UpdateHeight();
        }
    }

    protected override void OnSizeAllocated(double width, double height)
    {
        base.OnSizeAllocated(width, height);
        UpdateHeight();
    }

    private void UpdateHeight()
    {
        // Before layout, Width is not positive, so the estimate comes from InitialWidth; a
        // negative total horizontal margin is ignored rather than added.
        var width = Width > 0 ? Width : Margin.HorizontalThickness < 0 ? InitialWidth : InitialWidth - Margin.HorizontalThickness;

        if (width > 0 && AspectRatio > 0)
        {
            // For example, a width of 300 with AspectRatio 1.5 gives a HeightRequest of 200. A
            // zero or negative width or ratio leaves HeightRequest unchanged.
            HeightRequest = width / AspectRatio;
        }
    }
}
