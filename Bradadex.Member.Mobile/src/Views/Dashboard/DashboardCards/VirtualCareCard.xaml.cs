/*
 * A card that exposes an open-card command, an all-virtual-care command, two automation ids and a
 * loading flag as bindable properties, so the page can wire each card instance from its view
 * model. The properties have no defaults or callbacks; the XAML reads them when it renders.
 */
using System.Windows.Input;

namespace Bradadex.Member.Mobile.Views.Dashboard.DashboardCards;

/// <summary>
/// The Medical tab's virtual care entry: a card that opens urgent care and a link to all virtual care.
/// </summary>
public partial class VirtualCareCard : DashboardCard
{
    public VirtualCareCard()
    {
        InitializeComponent();
    }

    public static readonly BindableProperty AllVirtualCareAutomationIdProperty =
        BindableProperty.Create(nameof(AllVirtualCareAutomationId), typeof(string), typeof(VirtualCareCard));

    public string AllVirtualCareAutomationId { get => (string)GetValue(AllVirtualCareAutomationIdProperty); set => SetValue(AllVirtualCareAutomationIdProperty, value); }

    /// <summary>
    /// The command defaults to null, so a tap does nothing until the page binds a command here.
    /// </summary>
    public static readonly BindableProperty AllVirtualCareCategoryCommandProperty =
        BindableProperty.Create(nameof(AllVirtualCareCategoryCommand), typeof(ICommand), typeof(VirtualCareCard));

    public ICommand AllVirtualCareCategoryCommand { get => (ICommand)GetValue(AllVirtualCareCategoryCommandProperty); set => SetValue(AllVirtualCareCategoryCommandProperty, value); }

    public static readonly BindableProperty CardClickedCommandProperty =
        BindableProperty.Create(nameof(CardClickedCommand), typeof(ICommand), typeof(VirtualCareCard));

    public ICommand CardClickedCommand { get => (ICommand)GetValue(CardClickedCommandProperty); set => SetValue(CardClickedCommandProperty, value); }

    public static readonly BindableProperty CardDetailsAutomationIdProperty =
        BindableProperty.Create(nameof(CardDetailsAutomationId), typeof(string), typeof(VirtualCareCard));

    public string CardDetailsAutomationId { get => (string)GetValue(CardDetailsAutomationIdProperty); set => SetValue(CardDetailsAutomationIdProperty, value); }

    /// <summary>
    /// With no explicit default, the value type bool starts at false, so the card renders as not
    /// loading until bound.
    /// </summary>
    public static readonly BindableProperty IsLoadingProperty =
        BindableProperty.Create(nameof(IsLoading), typeof(bool), typeof(VirtualCareCard));

    /// <summary>
    /// The unboxing cast is safe because the stored value is never null for a bool property.
    /// </summary>
    public bool IsLoading { get => (bool)GetValue(IsLoadingProperty); set => SetValue(IsLoadingProperty, value); }
}
