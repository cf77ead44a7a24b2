/*
 * Defines a reusable section view whose contents are configured entirely through bindable
 * properties: a loading flag, a formatted title, a subtitle, a button's text, command and
 * automation id, and a list of vitality items. Each CLR property only wraps GetValue and SetValue
 * on its BindableProperty, so bindings, styles and direct assignment all read and write the same
 * stored value.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using Bradadex.Member.Mobile.Models;

namespace Bradadex.Member.Mobile.Views.WellBeing.Subviews;

public partial class VitalitySectionView : ContentView
{
    /// <summary>
    /// No default value is given here, so IsLoading starts as false; ButtonCommand likewise starts
    /// as null.
    /// </summary>
    public static readonly BindableProperty IsLoadingProperty =
        BindableProperty.Create(nameof(IsLoading),
            typeof(bool),
            typeof(VitalitySectionView));

    /// <summary>
    /// The default FormattedString is created once, when the type is initialised, and is the same
    /// object for every instance that never assigns Title.
    /// </summary>
    public static readonly BindableProperty TitleProperty =
        BindableProperty.Create(nameof(Title),
            typeof(FormattedString),
            typeof(VitalitySectionView),
            new FormattedString());

    public static readonly BindableProperty SubTitleProperty =
        BindableProperty.Create(nameof(SubTitle),
            typeof(string),
            typeof(VitalitySectionView),
            string.Empty);

    public static readonly BindableProperty ButtonTextProperty =
        BindableProperty.Create(nameof(ButtonText),
            typeof(string),
            typeof(VitalitySectionView),
            string.Empty);

    public static readonly BindableProperty ButtonCommandProperty =
        BindableProperty.Create(nameof(ButtonCommand),
            typeof(ICommand),
            typeof(VitalitySectionView));

    /// <summary>
    /// The default collection is likewise a single ObservableCollection shared by every instance
    /// left at the default, so items added to it appear in each such view.
    /// </summary>
    public static readonly BindableProperty ItemsSourceProperty =
        BindableProperty.Create(nameof(ItemsSource),
            typeof(ObservableCollection<VitalityModel>),
            typeof(VitalitySectionView),
            new ObservableCollection<VitalityModel>());

    public static readonly BindableProperty ButtonAutomationIdProperty =
        BindableProperty.Create(nameof(ButtonAutomationId),
            typeof(string),
            typeof(VitalitySectionView));

    public VitalitySectionView()
    {
        // Builds the XAML-declared children, which must exist before any of them are touched.
        InitializeComponent();
    }

    public bool IsLoading
    {
        get => (bool)GetValue(IsLoadingProperty);
        set => SetValue(IsLoadingProperty, value);
    }

    public FormattedString Title
    {
        get => (FormattedString)GetValue(TitleProperty);
        set => SetValue(TitleProperty, value);
    }

    public string SubTitle
    {
        get => (string)GetValue(SubTitleProperty);
        set => SetValue(SubTitleProperty, value);
    }

    public string ButtonText
    {
        get => (string)GetValue(ButtonTextProperty);
        set => SetValue(ButtonTextProperty, value);
    }

    public ICommand ButtonCommand
    {
        get => (ICommand)GetValue(ButtonCommandProperty);
        set => SetValue(ButtonCommandProperty, value);
    }

    public ObservableCollection<VitalityModel> ItemsSource
    {
        get => (ObservableCollection<VitalityModel>)GetValue(ItemsSourceProperty);
        set => SetValue(ItemsSourceProperty, value);
    }

    /// <summary>
    /// With no default value supplied, this reads null until something sets it, hence the nullable
    /// type.
    /// </summary>
    public string? ButtonAutomationId
    {
        get => (string?)GetValue(ButtonAutomationIdProperty);
        set => SetValue(ButtonAutomationIdProperty, value);
    }
}
