/*
 * Builds a rounded, outlined pill around a horizontal row that holds a label, an optional icon
 * image and a small close image, and exposes every visual setting as a bindable property. Most
 * properties reach the children through bindings whose source is the chip itself. The background
 * colour, outline colour and corner shape are instead copied onto the Border in property-changed
 * callbacks. The icon is the only child that moves: UpdateIcon takes it out of the row and puts it
 * back at the front, or just before the close image, whenever ShowIcon, IconGlyph or
 * ImageAlignment changes. One tap recognizer on the whole border runs ChipCommand.
 */
using System.Windows.Input;
using Microsoft.Maui.Controls.Shapes;

namespace Bradadex.Member.Mobile.Controls;

/// <summary>
/// A pill: Text on ChipBackgroundColor inside a rounded BorderColor outline, with an optional
/// IconGlyph image (before or after the text by ImageAlignment) and close glyph. A tap runs
/// ChipCommand with ChipCommandParameter.
/// </summary>
public class ChipView : Border
{
    public static readonly BindableProperty TextProperty =
        BindableProperty.Create(nameof(Text), typeof(string), typeof(ChipView));

    public static readonly BindableProperty TextColorProperty =
        BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(ChipView), Colors.Black);

    public static readonly BindableProperty FontSizeProperty =
        BindableProperty.Create(nameof(FontSize), typeof(double), typeof(ChipView), 12d);

    public static readonly BindableProperty FontFamilyProperty =
        BindableProperty.Create(nameof(FontFamily), typeof(string), typeof(ChipView));

    public static readonly BindableProperty TextTransformationProperty =
        BindableProperty.Create(nameof(TextTransformation), typeof(TextTransform), typeof(ChipView), TextTransform.Default);

    /// <summary>
    /// Copies each new colour to the Border's BackgroundColor. The callback runs only on a change,
    /// so the constructor applies the LightGray default itself.
    /// </summary>
    public static readonly BindableProperty ChipBackgroundColorProperty =
        BindableProperty.Create(nameof(ChipBackgroundColor), typeof(Color), typeof(ChipView), Colors.LightGray,
            propertyChanged: (b, o, n) => ((ChipView)b).BackgroundColor = (Color)n);

    /// <summary>
    /// Uses the same pattern for the outline: Stroke follows BorderColor, and the constructor
    /// applies the Transparent default.
    /// </summary>
    public static readonly BindableProperty BorderColorProperty =
        BindableProperty.Create(nameof(BorderColor), typeof(Color), typeof(ChipView), Colors.Transparent,
            propertyChanged: (b, o, n) => ((ChipView)b).Stroke = (Color)n);

    /// <summary>
    /// Every change builds a new RoundRectangle for StrokeShape, because the radius is applied
    /// through the shape object and not through a binding.
    /// </summary>
    public static readonly BindableProperty CornerRadiusProperty =
        BindableProperty.Create(nameof(CornerRadius), typeof(double), typeof(ChipView), 14d,
            propertyChanged: (b, o, n) => ((ChipView)b).StrokeShape = new RoundRectangle { CornerRadius = (double)n });

    /// <summary>
    /// ShowIcon, IconGlyph and ImageAlignment all go through UpdateIcon, so changing any one of
    /// them moves or removes the icon.
    /// </summary>
    public static readonly BindableProperty ShowIconProperty =
        BindableProperty.Create(nameof(ShowIcon), typeof(bool), typeof(ChipView), false, propertyChanged: OnIconChanged);

    public static readonly BindableProperty IconGlyphProperty =
        BindableProperty.Create(nameof(IconGlyph), typeof(ImageSource), typeof(ChipView), propertyChanged: OnIconChanged);

    public static readonly BindableProperty ImageAlignmentProperty =
        BindableProperty.Create(nameof(ImageAlignment), typeof(IconPosition), typeof(ChipView), IconPosition.Start, propertyChanged: OnIconChanged);

    public static readonly BindableProperty ImageWidthProperty =
        BindableProperty.Create(nameof(ImageWidth), typeof(double), typeof(ChipView), 16d);

    public static readonly BindableProperty IconMarginProperty =
        BindableProperty.Create(nameof(IconMargin), typeof(Thickness), typeof(ChipView), default(Thickness));

    /// <summary>
    /// Only switches the close image's visibility. The close image has no gesture of its own, so
    /// tapping it runs ChipCommand like any other part of the chip.
    /// </summary>
    public static readonly BindableProperty ShowCloseButtonProperty =
        BindableProperty.Create(nameof(ShowCloseButton), typeof(bool), typeof(ChipView), false);

    public static readonly BindableProperty ChipCommandProperty =
        BindableProperty.Create(nameof(ChipCommand), typeof(ICommand), typeof(ChipView));

    public static readonly BindableProperty ChipCommandParameterProperty =
        BindableProperty.Create(nameof(ChipCommandParameter), typeof(object), typeof(ChipView));

    /// <summary>
    /// Kept as a field, unlike the label and the close image, because UpdateIcon removes and
    /// reinserts it after construction.
    /// </summary>
    readonly Image _icon = new() { VerticalOptions = LayoutOptions.Center };
    readonly HorizontalStackLayout _row = new() { Spacing = 4 };

    public ChipView()
    {
        // Sets 10 of padding left and right and 4 top and bottom. The next three lines copy the
        // current property values onto the Border, because property-changed callbacks do not fire
        // for defaults.
        Padding = new Thickness(10, 4);
        StrokeThickness = 1;
        StrokeShape = new RoundRectangle { CornerRadius = CornerRadius };
        BackgroundColor = ChipBackgroundColor;
        Stroke = BorderColor;

        var label = new Label { VerticalTextAlignment = TextAlignment.Center };
        label.SetBinding(Label.TextProperty, new Binding(nameof(Text), source: this));
        label.SetBinding(Label.TextColorProperty, new Binding(nameof(TextColor), source: this));
        label.SetBinding(Label.FontSizeProperty, new Binding(nameof(FontSize), source: this));
        label.SetBinding(Label.FontFamilyProperty, new Binding(nameof(FontFamily), source: this));
        label.SetBinding(Label.TextTransformProperty, new Binding(nameof(TextTransformation), source: this));

        _icon.SetBinding(Image.SourceProperty, new Binding(nameof(IconGlyph), source: this));
        _icon.SetBinding(WidthRequestProperty, new Binding(nameof(ImageWidth), source: this));
        _icon.SetBinding(MarginProperty, new Binding(nameof(IconMargin), source: this));

        var close = new Image { Source = "xmark", WidthRequest = 12, VerticalOptions = LayoutOptions.Center };
        close.SetBinding(IsVisibleProperty, new Binding(nameof(ShowCloseButton), source: this));

        // The row starts as [label, close]. UpdateIcon's end position depends on the close image
        // staying the last child.
        _row.Children.Add(label);
        _row.Children.Add(close);
        Content = _row;

        var tap = new TapGestureRecognizer();
        tap.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(nameof(ChipCommand), source: this));
        tap.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding(nameof(ChipCommandParameter), source: this));
        GestureRecognizers.Add(tap);

        // Runs only after the label and the close image are in the row, so any index UpdateIcon
        // computes is counted against both.
        UpdateIcon();
    }

    public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }

    public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }

    public double FontSize { get => (double)GetValue(FontSizeProperty); set => SetValue(FontSizeProperty, value); }

    public string FontFamily { get => (string)GetValue(FontFamilyProperty); set => SetValue(FontFamilyProperty, value); }

    public TextTransform TextTransformation { get => (TextTransform)GetValue(TextTransformationProperty); set => SetValue(TextTransformationProperty, value); }

    public Color ChipBackgroundColor { get => (Color)GetValue(ChipBackgroundColorProperty); set => SetValue(ChipBackgroundColorProperty, value); }

    public Color BorderColor { get => (Color)GetValue(BorderColorProperty); set => SetValue(BorderColorProperty, value); }

    public double CornerRadius { get => (double)GetValue(CornerRadiusProperty); set => SetValue(CornerRadiusProperty, value); }

    public bool ShowIcon { get => (bool)GetValue(ShowIconProperty); set => SetValue(ShowIconProperty, value); }

    public ImageSource IconGlyph { get => (ImageSource)GetValue(IconGlyphProperty); set => SetValue(IconGlyphProperty, value); }

    public IconPosition ImageAlignment { get => (IconPosition)GetValue(ImageAlignmentProperty); set => SetValue(ImageAlignmentProperty, value); }

    public double ImageWidth { get => (double)GetValue(ImageWidthProperty); set => SetValue(ImageWidthProperty, value); }

    public Thickness IconMargin { get => (Thickness)GetValue(IconMarginProperty); set => SetValue(IconMarginProperty, value); }

    public bool ShowCloseButton { get => (bool)GetValue(ShowCloseButtonProperty); set => SetValue(ShowCloseButtonProperty, value); }

    public ICommand ChipCommand { get => (ICommand)GetValue(ChipCommandProperty); set => SetValue(ChipCommandProperty, value); }

    public object ChipCommandParameter { get => GetValue(ChipCommandParameterProperty); set => SetValue(ChipCommandParameterProperty, value); }

    /// <summary>
    /// Shared callback for the three icon properties. It ignores the old and new values and
    /// rebuilds from the current state.
    /// </summary>
    static void OnIconChanged(BindableObject bindable, object oldValue, object newValue) =>
        ((ChipView)bindable).UpdateIcon();

    /// <summary>
    /// Removing first lets the method run any number of times: removing an absent child does
    /// nothing, and the icon is inserted at most once. Start inserts at index 0. Any other
    /// ImageAlignment inserts at Count - 1, which after the removal is the close image's slot; for
    /// example, [label, close] gives index 1 and the row becomes [label, icon, close]. Unless
    /// ShowIcon is true and IconGlyph is non-null, the icon stays out of the row and takes no
    /// space.
    /// </summary>
    void UpdateIcon()
    {
        _row.Children.Remove(_icon);
        if (ShowIcon && IconGlyph is not null)
            _row.Children.Insert(ImageAlignment == IconPosition.Start ? 0 : _row.Children.Count - 1, _icon);
    }
}
