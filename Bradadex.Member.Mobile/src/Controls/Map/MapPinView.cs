/*
 * Draws a 28-unit pin image with a label centred over it, both bound to this view's own Text and
 * ImageSource properties, so callers set those rather than a binding context.
 */
namespace Bradadex.Member.Mobile.Controls.Map;

/// <summary>
/// A map pin outside the map (the pharmacy list cards): the pin image with Text, the pin's
/// number, written over it.
/// </summary>
public class MapPinView : ContentView
{
    public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(MapPinView));

    /// <summary>
    /// The default is created per instance rather than shared, giving a pin with no ImageSource set
    /// the disabled image.
    /// </summary>
    public static readonly BindableProperty ImageSourceProperty = BindableProperty.Create(nameof(ImageSource), typeof(ImageSource), typeof(MapPinView),
        defaultValueCreator: _ => (ImageSource)ResourceImages.MapPinDisabled);

    public MapPinView()
    {
        var image = new Image { Aspect = Aspect.AspectFit, HeightRequest = 28, WidthRequest = 28 };
        image.SetBinding(Image.SourceProperty, new Binding(nameof(ImageSource), source: this));

        var label = new Label
        {
            FontFamily = "SourceSansProSemiBold",
            HorizontalOptions = LayoutOptions.Center,
            VerticalOptions = LayoutOptions.Center
        };
        label.SetDynamicResource(Label.TextColorProperty, "Primary-50");
        label.SetBinding(Label.TextProperty, new Binding(nameof(Text), source: this));

        // The Grid places both children in one cell, and the label's centre options put the text
        // in the middle of the image.
        Content = new Grid { Children = { image, label } };
    }

    public string Text
    {
        get => (string)GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }

    public ImageSource ImageSource
    {
        get => (ImageSource)GetValue(ImageSourceProperty);
        set => SetValue(ImageSourceProperty, value);
    }
}
