/*
 * Grid-based placeholder view whose XAML layout, loaded by InitializeComponent, shows an icon and
 * a message. Four bindable properties expose the icon, message text, text style and text colour so
 * pages can set or bind them. The style and colour defaults come from app resources through
 * ResourcesHelper.
 */
using Bradadex.Member.Mobile.Helpers;

namespace Bradadex.Member.Mobile.Controls;

public partial class EmptyView : Grid
{

    public static readonly BindableProperty IconProperty =
        BindableProperty.Create(nameof(Icon), typeof(string), typeof(EmptyView), default);

    public static readonly BindableProperty EmptyMessageProperty =
        BindableProperty.Create(nameof(EmptyMessage), typeof(string), typeof(EmptyView), default);

    /// <summary>
    /// Static initializers run once per type, so this default resource lookup happens once and
    /// every instance shares the result.
    /// </summary>
    public static readonly BindableProperty FontStyleProperty =
        BindableProperty.Create(nameof(FontStyle), typeof(Style), typeof(EmptyView), ResourcesHelper.GetValue<Style>("Header-Medium"));

    public static readonly BindableProperty FontColorProperty =
        BindableProperty.Create(nameof(FontColor), typeof(Color), typeof(EmptyView), ResourcesHelper.GetValue<Color>("Gray-400", Colors.Gray));

    public EmptyView()
    {
        InitializeComponent();
    }
    public string Icon
    {
        // Icon and EmptyMessage have no default value, so both read as null until they are set.
        get => (string)GetValue(IconProperty);
        set => SetValue(IconProperty, value);
    }

    public string EmptyMessage
    {
        get => (string)GetValue(EmptyMessageProperty);
        set => SetValue(EmptyMessageProperty, value);
    }

    public Style FontStyle
    {
        get => (Style)GetValue(FontStyleProperty);
        set => SetValue(FontStyleProperty, value);
    }

    public Color FontColor
    {
        get => (Color)GetValue(FontColorProperty);
        set => SetValue(FontColorProperty, value);
    }
}
