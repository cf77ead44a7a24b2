using CommunityToolkit.Mvvm.ComponentModel;

namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// The options of a primary care provider search.
/// </summary>
public partial class PCPSearchModel : ObservableObject
{
    [ObservableProperty]
    private EnumModel<PCPSearchByOption> _searchByOption;

    [ObservableProperty]
    private string _zipCode;

    [ObservableProperty]
    private string _city;

    [ObservableProperty]
    private string _county;

    [ObservableProperty]
    private string _state;

    [ObservableProperty]
    private MileRadiusComboBoxModel _mileRadius;

    /// <summary>
    /// The sort and filter page's choices; empty, null or NoPreferences filter nothing.
    /// </summary>
    public string ProviderFirstName { get; set; }

    public string ProviderLastName { get; set; }

    public string Language { get; set; }

    public GenderType Gender { get; set; }
}
