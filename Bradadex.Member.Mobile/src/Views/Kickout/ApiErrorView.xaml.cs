namespace Bradadex.Member.Mobile.Views.Kickout;

/// <summary>
/// Shown in place of content a service call failed to load: a warning image of ImageSize with
/// ImageMargin, above the "something went wrong" message.
/// </summary>
public partial class ApiErrorView : ContentView
{
    public static readonly BindableProperty ImageSizeProperty =
        BindableProperty.Create(nameof(ImageSize), typeof(double), typeof(ApiErrorView), 64d);

    public static readonly BindableProperty ImageMarginProperty =
        BindableProperty.Create(nameof(ImageMargin), typeof(Thickness), typeof(ApiErrorView), default(Thickness));

    public ApiErrorView()
    {
        InitializeComponent();
    }

    public double ImageSize
    {
        get => (double)GetValue(ImageSizeProperty);
        set => SetValue(ImageSizeProperty, value);
    }

    public Thickness ImageMargin
    {
        get => (Thickness)GetValue(ImageMarginProperty);
        set => SetValue(ImageMarginProperty, value);
    }
}
