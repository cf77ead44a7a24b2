/*
 * Edits the medication history's sort and filter options. The options arrive from the history page
 * through ApplyQueryAttributes and are kept in _options. InitializeAsync then builds the four pick
 * lists (members, prescribers, years, sort orders) and Select matches the kept options against
 * them. Apply builds fresh options from the current selections and navigates back with them under
 * the MedicationFilterOptions key. ResetAll runs the same Select with default options. The
 * drop-down commands only log analytics events.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data.Abstractions;

namespace Bradadex.Member.Mobile.ViewModels;

/// <summary>
/// Sort and filter of the medication history: member, prescriber, year of the last fill and
/// order. Apply goes back to the history with the chosen options; reset puts back the defaults.
/// </summary>
public partial class MedicationFilterViewModel : ViewModelBase
{
    /// <summary>
    /// This is the number of years offered, counting back from the current year.
    /// </summary>
    private const int YearsShown = 3;

    /// <summary>
    /// These start empty and are replaced only when the query carries a MedicationFilterOptions
    /// object.
    /// </summary>
    private MedicationFilterOptions _options = new();

    [ObservableProperty]
    private ObservableCollection<Models.Member> _memberOrDependentList = [];

    [ObservableProperty]
    private Models.Member _selectedMember;

    [ObservableProperty]
    private bool _hasDependentOlderThan12;

    [ObservableProperty]
    private ObservableCollection<EnumModel<string>> _prescribers = [];

    [ObservableProperty]
    private EnumModel<string> _selectedPrescriber;

    [ObservableProperty]
    private ObservableCollection<EnumModel<int>> _sortByYears = [];

    [ObservableProperty]
    private EnumModel<int> _selectedYear;

    /// <summary>
    /// Distinct removes enum names that share a value, so each sort order is offered once.
    /// </summary>
    [ObservableProperty]
    private ObservableCollection<EnumModel<MedicationSortOrder>> _sortByOptions =
        new(Enum.GetValues<MedicationSortOrder>().Distinct().Select(o => new EnumModel<MedicationSortOrder>(o)));

    [ObservableProperty]
    private EnumModel<MedicationSortOrder> _selectedSortBy;

    public MedicationFilterViewModel(
        ICommunicationService communicationService,
        ITestableLogger<MedicationFilterViewModel> logger,
        INavigationService navigationService,
        IFamilyService familyService,
        IAnalyticsService analyticsService)
        : base(communicationService, logger, navigationService, familyService, analyticsService)
    {
    }

    /// <summary>
    /// The text is fetched anew on each read. It works both as the first prescriber entry and as
    /// the value that means no prescriber filter.
    /// </summary>
    private static string AllPrescribers => new LocalizedString("Medication_History_Sort_By_Prescriber_All").Value;

    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        // A missing key or a value of another type leaves the previous options in place.
        if (query.TryGetValue(nameof(MedicationFilterOptions), out var options) && options is MedicationFilterOptions filterOptions)
        {
            _options = filterOptions;
        }
    }

    /// <summary>
    /// Offers the family's members, the prescribers the history names and the last years, and
    /// selects what the options hold.
    /// </summary>
    public override async Task InitializeAsync()
    {
        await FetchFamilyAsync();
        // The subscriber built from Family comes first, followed by the filtered family members.
        // With no family the list is empty, so no member can be selected.
        MemberOrDependentList = new ObservableCollection<Models.Member>(Family is null ? [] : [Family.ToMember(), .. Family.FilteredFamilyMembers ?? []]);
        HasDependentOlderThan12 = MemberOrDependentList.Any(m => m.Age >= 12 && m.IsSubscriber != true);
        // "All" always comes first. Empty names are dropped and exact duplicates are merged, so
        // ["Dr A", "", "Dr A", "Dr B"] becomes All, Dr A, Dr B.
        Prescribers = new ObservableCollection<EnumModel<string>>(new[] { AllPrescribers }.Concat(_options.Prescribers ?? []).Where(p => !string.IsNullOrEmpty(p)).Distinct().Select(p => new EnumModel<string>(p)));
        // Range(0, 3) gives the current year Y and the two before it: Y, Y-1, Y-2.
        SortByYears = new ObservableCollection<EnumModel<int>>(Enumerable.Range(0, YearsShown).Select(i => new EnumModel<int>(DateTime.Now.Year - i)));
        // Selection runs last, because Select searches the lists built above.
        Select(_options);
    }

    protected override void LogPageViewAnalyticsEvent() =>
        LogAnalyticsEvent("Pharmacy (Mobile) - View - Medication History Sort and Filter Page", "core_pharmacy_medication-history_sort-and-filter_view");

    /// <summary>
    /// Each of these four drop-down commands does nothing but log its own click event.
    /// </summary>
    [RelayCommand]
    private void MemberDropDownFocusChanged(object isFocused) =>
        LogAnalyticsEvent("Pharmacy (Mobile) - Click - Medication History Sort and Filter - Member Drop Down", "core_pharmacy_medication-history_sort-and-filter_member-drop-down");

    [RelayCommand]
    private void PrescriberChanged(object isFocused) =>
        LogAnalyticsEvent("Pharmacy (Mobile) - Click - Medication History Sort and Filter - Prescriber Drop Down", "core_pharmacy_medication-history_sort-and-filter_prescriber-drop-down");

    [RelayCommand]
    private void YearChecked(object isFocused) =>
        LogAnalyticsEvent("Pharmacy (Mobile) - Click - Medication History Sort and Filter - Year Drop Down", "core_pharmacy_medication-history_sort-and-filter_year-drop-down");

    [RelayCommand]
    private void SortChanged(object isFocused) =>
        LogAnalyticsEvent("Pharmacy (Mobile) - Click - Medication History Sort and Filter - Sort Drop Down", "core_pharmacy_medication-history_sort-and-filter_sort-drop-down");

    /// <summary>
    /// The defaults: the signed-in member, every prescriber, this year, newest first.
    /// </summary>
    [RelayCommand]
    private void ResetAll()
    {
        LogAnalyticsEvent("Pharmacy (Mobile) - Click - Medication History Sort and Filter - Clear All Button", "core_pharmacy_medication-history_sort-and-filter_clear-all-button");
        // No SortYear is given here. If Select finds no matching year, the year is left unselected
        // and Apply falls back to the current year.
        Select(new MedicationFilterOptions { Mpi = Family?.Mpi, Priscriber = AllPrescribers, SortOrder = MedicationSortOrder.NewestToOldest });
    }

    [RelayCommand]
    private Task Apply()
    {
        LogAnalyticsEvent("Pharmacy (Mobile) - Click - Medication History Sort and Filter - Apply Button", "core_pharmacy_medication-history_sort-and-filter_apply-button");
        // Any pick list left unselected falls back to a default: all prescribers, the current
        // year, newest first. The member falls back to null.
        var options = new MedicationFilterOptions
        {
            Mpi = SelectedMember?.Mpi,
            Priscriber = SelectedPrescriber?.Value ?? AllPrescribers,
            SortYear = SelectedYear?.Value ?? DateTime.Now.Year,
            SortOrder = SelectedSortBy?.Value ?? MedicationSortOrder.NewestToOldest,
            Prescribers = _options.Prescribers,
        };
        // ".." returns to the history page with the options. The full prescriber list goes back
        // with them, so the next visit to this page can offer it again.
        return GoToAsync("..", new Dictionary<string, object> { { nameof(MedicationFilterOptions), options } });
    }

    private void Select(MedicationFilterOptions options)
    {
        // MPIs are compared ignoring case. If nothing matches, no member is selected.
        SelectedMember = MemberOrDependentList.FirstOrDefault(m => string.Equals(m.Mpi, options.Mpi, StringComparison.OrdinalIgnoreCase));
        // An unknown prescriber falls back to the first entry, which is All.
        SelectedPrescriber = Prescribers.FirstOrDefault(p => string.Equals(p.Value, options.Priscriber, StringComparison.OrdinalIgnoreCase)) ?? Prescribers.FirstOrDefault();
        // The year and the sort order have no fallback here. An unmatched value leaves them null,
        // which Apply then replaces with its defaults.
        SelectedYear = SortByYears.FirstOrDefault(y => y.Value == options.SortYear);
        SelectedSortBy = SortByOptions.FirstOrDefault(o => o.Value == options.SortOrder);
    }
}
