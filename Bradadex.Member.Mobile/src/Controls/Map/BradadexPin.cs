using System.Windows.Input;

namespace Bradadex.Member.Mobile.Controls.Map;

/// <summary>
/// A map pin drawn as an image with its Label written on it (in FontFamily, FontSize and
/// LabelColor); tapping it runs Command with CommandParameter. A new image redraws the pin's
/// marker through the map's handler.
/// </summary>
public class BradadexPin : Microsoft.Maui.Controls.Maps.Pin
{
    public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(BradadexPin));

    public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(BradadexPin));

    public static readonly BindableProperty ImageSourceProperty = BindableProperty.Create(nameof(ImageSource), typeof(ImageSource), typeof(BradadexPin),
        propertyChanged: (bindable, _, _) => ((bindable as Element)?.Parent?.Handler as IBradadexMapHandler)?.UpdateMarkerForPinAsync((BradadexPin)bindable));

    public ICommand Command
    {
        get => (ICommand)GetValue(CommandProperty);
        set => SetValue(CommandProperty, value);
    }

    public object CommandParameter
    {
        get => GetValue(CommandParameterProperty);
        set => SetValue(CommandParameterProperty, value);
    }

    public ImageSource ImageSource
    {
        get => (ImageSource)GetValue(ImageSourceProperty);
        set => SetValue(ImageSourceProperty, value);
    }

    public string FontFamily { get; set; }

    public double FontSize { get; set; }

    public Color LabelColor { get; set; }
}
