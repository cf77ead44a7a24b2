using Microsoft.Maui.Animations;

namespace Bradadex.Member.Mobile.Controls;

/// <summary>
/// A sheet that slides up from the bottom over a dimmed backdrop. It starts closed; OpenSheet and
/// CloseSheet show and hide it, and a tap on the backdrop closes it.
/// </summary>
public class BottomSheet : ContentView
{
    const uint SlideDuration = 250;

    public static readonly BindableProperty SheetContentProperty =
        BindableProperty.Create(nameof(SheetContent), typeof(View), typeof(BottomSheet),
            propertyChanged: (bindable, oldValue, newValue) => ((BottomSheet)bindable)._sheet.Content = (View)newValue);

    public static readonly BindableProperty SheetHeightProperty =
        BindableProperty.Create(nameof(SheetHeight), typeof(double), typeof(BottomSheet), -1d,
            propertyChanged: (bindable, oldValue, newValue) => ((BottomSheet)bindable)._sheet.HeightRequest = (double)newValue);

    readonly Border _sheet;

    public BottomSheet()
    {
        IsVisible = false;

        var backdrop = new BoxView { Color = Colors.Black, Opacity = 0.4 };
        var backdropTap = new TapGestureRecognizer();
        backdropTap.Tapped += async (_, _) => await CloseSheet();
        backdrop.GestureRecognizers.Add(backdropTap);

        _sheet = new Border
        {
            BackgroundColor = Colors.White,
            StrokeThickness = 0,
            StrokeShape = new Microsoft.Maui.Controls.Shapes.RoundRectangle { CornerRadius = new CornerRadius(16, 16, 0, 0) },
            VerticalOptions = LayoutOptions.End
        };

        Content = new Grid { Children = { backdrop, _sheet } };
    }

    public View SheetContent
    {
        get => (View)GetValue(SheetContentProperty);
        set => SetValue(SheetContentProperty, value);
    }

    /// <summary>
    /// Height of the sheet; -1 sizes it to its content.
    /// </summary>
    public double SheetHeight
    {
        get => (double)GetValue(SheetHeightProperty);
        set => SetValue(SheetHeightProperty, value);
    }

    public async Task OpenSheet()
    {
        IsVisible = true;
        if (CanAnimate)
        {
            _sheet.TranslationY = SheetHeight > 0 ? SheetHeight : Height;
            await _sheet.TranslateToAsync(0, 0, SlideDuration, Easing.CubicOut);
        }
        else
        {
            _sheet.TranslationY = 0;
        }
    }

    public async Task CloseSheet()
    {
        if (CanAnimate)
            await _sheet.TranslateToAsync(0, SheetHeight > 0 ? SheetHeight : Height, SlideDuration, Easing.CubicIn);

        IsVisible = false;
    }

    // Without a platform (no animation manager) the sheet moves without sliding.
    bool CanAnimate => Handler?.MauiContext?.Services.GetService(typeof(IAnimationManager)) is not null;
}
