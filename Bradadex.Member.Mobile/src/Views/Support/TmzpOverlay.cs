namespace Bradadex.Member.Mobile.Views.Support;

/// <summary>
/// An overlay laid over its page: shown while IsOpen, showing the data it was given.
/// </summary>
public class TmzpOverlay : ContentView
{
    public static readonly BindableProperty IsOpenProperty =
        BindableProperty.Create(nameof(IsOpen), typeof(bool), typeof(TmzpOverlay), false,
            propertyChanged: (b, o, n) => ((TmzpOverlay)b).IsVisible = (bool)n);

    public TmzpOverlay()
    {
        IsVisible = false;
    }

    public bool IsOpen
    {
        get => (bool)GetValue(IsOpenProperty);
        set => SetValue(IsOpenProperty, value);
    }

    /// <summary>
    /// The data becomes the overlay's binding context, for its content to bind to.
    /// </summary>
    public void InitWithData(object data) => BindingContext = data;
}
