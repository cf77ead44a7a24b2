// Stands in for the Maui.Skeleton package's Skeleton attached properties (the XAML names
// clr-namespace:Maui.Skeleton with no assembly, so they live in the app beside Animations/).
using Maui.Skeleton.Animations;

namespace Maui.Skeleton;

/// <summary>
/// Attached properties that show a view as a loading placeholder: while IsBusy is true the view takes
/// the skeleton BackgroundColor and runs the Animation; when it turns false the view gets its own
/// background back.
/// </summary>
public static class Skeleton
{
    public static readonly BindableProperty IsBusyProperty =
        BindableProperty.CreateAttached("IsBusy", typeof(bool), typeof(Skeleton), false, propertyChanged: OnIsBusyChanged);

    public static readonly BindableProperty BackgroundColorProperty =
        BindableProperty.CreateAttached("BackgroundColor", typeof(Color), typeof(Skeleton), null, propertyChanged: OnBackgroundColorChanged);

    public static readonly BindableProperty AnimationProperty =
        BindableProperty.CreateAttached("Animation", typeof(IAnimation), typeof(Skeleton), null, propertyChanged: OnAnimationChanged);

    /// <summary>
    /// The view's own background while the skeleton one is shown; null when it had none set.
    /// </summary>
    static readonly BindableProperty OwnBackgroundColorProperty =
        BindableProperty.CreateAttached("OwnBackgroundColor", typeof(Color), typeof(Skeleton), null);

    public static bool GetIsBusy(BindableObject bindable) => (bool)bindable.GetValue(IsBusyProperty);

    public static void SetIsBusy(BindableObject bindable, bool value) => bindable.SetValue(IsBusyProperty, value);

    public static Color GetBackgroundColor(BindableObject bindable) => (Color)bindable.GetValue(BackgroundColorProperty);

    public static void SetBackgroundColor(BindableObject bindable, Color value) => bindable.SetValue(BackgroundColorProperty, value);

    public static IAnimation GetAnimation(BindableObject bindable) => (IAnimation)bindable.GetValue(AnimationProperty);

    public static void SetAnimation(BindableObject bindable, IAnimation value) => bindable.SetValue(AnimationProperty, value);

    static void OnIsBusyChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (bindable is not VisualElement view)
        {
            return;
        }

        if ((bool)newValue)
        {
            view.SetValue(OwnBackgroundColorProperty, view.IsSet(VisualElement.BackgroundColorProperty) ? view.BackgroundColor : null);
            ShowBackground(view, GetBackgroundColor(view));
            GetAnimation(view)?.Start(view);
        }
        else
        {
            GetAnimation(view)?.Stop(view);
            ShowBackground(view, (Color)view.GetValue(OwnBackgroundColorProperty));
        }
    }

    // The properties may be set in any order, so a colour or animation that arrives while busy takes over at once.
    static void OnBackgroundColorChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (bindable is VisualElement view && GetIsBusy(view))
        {
            ShowBackground(view, (Color)newValue ?? (Color)view.GetValue(OwnBackgroundColorProperty));
        }
    }

    static void OnAnimationChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (bindable is VisualElement view && GetIsBusy(view))
        {
            ((IAnimation)oldValue)?.Stop(view);
            ((IAnimation)newValue)?.Start(view);
        }
    }

    static void ShowBackground(VisualElement view, Color color)
    {
        if (color is null)
        {
            view.ClearValue(VisualElement.BackgroundColorProperty);
        }
        else
        {
            view.BackgroundColor = color;
        }
    }
}
