using System.Runtime.CompilerServices;
using CommunityToolkit.Maui.Views;
using Microsoft.Maui.Controls.Shapes;
using Bradadex.Member.Mobile.Services.Dialogs;

namespace Bradadex.Member.Mobile.Controls.Dialog;

/// <summary>
/// Base of the app's popups (Info, Confirm, DatePicker, LoadingOverlay): the frame's shape and the
/// padding round the content, the icon picked by Icon, shown through ImageSource, and resources
/// (styles) for the content, as a page has.
/// </summary>
public class BradadexDialog : Popup
{
    public static readonly BindableProperty IconProperty = BindableProperty.Create(nameof(Icon), typeof(DialogIcon), typeof(BradadexDialog), DialogIcon.None,
        propertyChanged: (bindable, _, _) => ((BradadexDialog)bindable).OnPropertyChanged(nameof(ImageSource)));

    public static readonly BindableProperty StrokeShapeProperty = BindableProperty.Create(nameof(StrokeShape), typeof(IShape), typeof(BradadexDialog),
        defaultValueCreator: _ => new RoundRectangle { CornerRadius = 16 });

    /// <summary>
    /// Space between the frame and the content; content that must reach the frame's edges (the
    /// DatePicker separators) takes it back as a negative margin.
    /// </summary>
    public static readonly BindableProperty PaddingProperty = BindableProperty.Create(nameof(Padding), typeof(Thickness), typeof(BradadexDialog), new Thickness(24));

    public DialogIcon Icon
    {
        get => (DialogIcon)GetValue(IconProperty);
        set => SetValue(IconProperty, value);
    }

    public IShape StrokeShape
    {
        get => (IShape)GetValue(StrokeShapeProperty);
        set => SetValue(StrokeShapeProperty, value);
    }

    public Thickness Padding
    {
        get => (Thickness)GetValue(PaddingProperty);
        set => SetValue(PaddingProperty, value);
    }

    public ResourceDictionary Resources { get; } = new();

    /// <summary>
    /// The image for Icon; None gives no image.
    /// </summary>
    public ImageSource ImageSource => Icon switch
    {
        DialogIcon.Info => ResourceImages.CircleInfo,
        DialogIcon.Alert => ResourceImages.WarningTriangleExclamation,
        _ => null
    };

    protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
        base.OnPropertyChanged(propertyName);

        // The content takes the dialog's resources in, so its implicit styles and resource
        // lookups find them.
        if (propertyName == nameof(Content) && Content is { } content && !content.Resources.MergedDictionaries.Contains(Resources))
        {
            content.Resources.MergedDictionaries.Add(Resources);
        }
    }
}
