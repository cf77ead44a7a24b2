/*
 * Defines a dashboard card that exposes three commands as bindable properties, so a hosting page
 * can bind its own handlers to them. Each CLR property reads and writes through its static
 * BindableProperty field.
 */
using System.Windows.Input;

namespace Bradadex.Member.Mobile.Views.Dashboard.DashboardCards;
public partial class OtherHelpCard : DashboardCard
{
    public OtherHelpCard()
    {
        // Loads the card's markup-defined layout when the card is constructed.
        InitializeComponent();
    }
    /// <summary>
    /// No default value is given, so the command is null until bound or set; bindings default to
    /// two-way.
    /// </summary>
    public static readonly BindableProperty ContactUsCommandProperty =
        BindableProperty.Create(nameof(ContactUsCommand), typeof(ICommand), typeof(OtherHelpCard), defaultBindingMode: BindingMode.TwoWay);

    /// <summary>
    /// The getter's cast returns null when nothing has been assigned.
    /// </summary>
    public ICommand ContactUsCommand
    {
        get => (ICommand)GetValue(ContactUsCommandProperty);
        set => SetValue(ContactUsCommandProperty, value);
    }
    public static readonly BindableProperty DocumentCenterCommandProperty =
        BindableProperty.Create(nameof(DocumentCenterCommand), typeof(ICommand), typeof(OtherHelpCard), defaultBindingMode: BindingMode.TwoWay);

    public ICommand DocumentCenterCommand
    {
        get => (ICommand)GetValue(DocumentCenterCommandProperty);
        set => SetValue(DocumentCenterCommandProperty, value);
    }
    /// <summary>
    /// Registered the same way as the two commands above.
    /// </summary>
    public static readonly BindableProperty ProfileAndSettingsCommandProperty =
        BindableProperty.Create(nameof(ProfileAndSettingsCommand), typeof(ICommand), typeof(OtherHelpCard), defaultBindingMode: BindingMode.TwoWay);

    public ICommand ProfileAndSettingsCommand
    {
        get => (ICommand)GetValue(ProfileAndSettingsCommandProperty);
        set => SetValue(ProfileAndSettingsCommandProperty, value);
    }
}
