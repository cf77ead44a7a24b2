/*
 * Bindable state for one tab; the toolkit generates a change-notifying property from each marked
 * field, including the lazy view that TabContainer adds.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Bradadex.Member.Mobile.Models.Observables;

namespace Bradadex.Member.Mobile.Controls;

public partial class TabItems : ObservableObject
{
    [ObservableProperty]
    LocalizedString? _title;

    [ObservableProperty]
    string? _icon;

    [ObservableProperty]
    string? _selectedIcon;

    [ObservableProperty]
    bool _isSelected;

    [ObservableProperty]
    Color _tabColor;

    [ObservableProperty]
    BaseLazyView<ContentView>? _lazyView;

    /// <summary>
    /// Icons are shown by default.
    /// </summary>
    [ObservableProperty]
    bool _showIcon = true;

    [ObservableProperty]
    string? _automationId;
}
