/*
 * Declares a content view with four bindable properties: badge color, text color, text and a show
 * flag. Each CLR property is a thin wrapper over GetValue and SetValue on its static
 * BindableProperty, so values set from code, bindings or styles land in the same store and change
 * notifications come from the bindable-property system. All four bind one way and start at their
 * type defaults.
 */
using System.Diagnostics.CodeAnalysis;

namespace Bradadex.Member.Mobile.Controls;

public partial class BadgeView : ContentView
{
    public BadgeView()
    {
        // Loads the paired XAML and builds its named elements, so it has to run before anything
        // touches them.
        InitializeComponent();
    }

    [SuppressMessage("Roslynator", "RCS1158:Static member in generic type should use a type parameter.", Justification = "<Pending>")]
    public static readonly BindableProperty BadgeColorProperty = BindableProperty.Create(nameof(BadgeColor), typeof(Color), typeof(BadgeView), default(Color), BindingMode.OneWay);
    public Color BadgeColor
    {
        get => (Color)GetValue(BadgeColorProperty);
        set => SetValue(BadgeColorProperty, value);
    }

    [SuppressMessage("Roslynator", "RCS1158:Static member in generic type should use a type parameter.", Justification = "<Pending>")]
    public static readonly BindableProperty TextColorProperty = BindableProperty.Create(nameof(TextColor), typeof(Color), typeof(BadgeView), default(Color), BindingMode.OneWay);
    public Color TextColor
    {
        get => (Color)GetValue(TextColorProperty);
        set => SetValue(TextColorProperty, value);
    }

    [SuppressMessage("Roslynator", "RCS1158:Static member in generic type should use a type parameter.", Justification = "<Pending>")]
    public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(BadgeView), default(string), BindingMode.OneWay);
    public string Text
    {
        get => (string)GetValue(TextProperty);
        set => SetValue(TextProperty, value);
    }

    /// <summary>
    /// Defaults to false, so the badge flag stays off until something sets it.
    /// </summary>
    [SuppressMessage("Roslynator", "RCS1158:Static member in generic type should use a type parameter.", Justification = "<Pending>")]
    public static readonly BindableProperty ShowBadgeViewProperty = BindableProperty.Create(nameof(ShowBadgeView), typeof(bool), typeof(BadgeView), default(bool), BindingMode.OneWay);
    public bool ShowBadgeView
    {
        get => (bool)GetValue(ShowBadgeViewProperty);
        set => SetValue(ShowBadgeViewProperty, value);
    }
}
