/*
 * Backs the claims filter and sort page. It receives the current ClaimsFilterOptions through the
 * "ClaimsFilterOptions" shell query property. InitializeAsync builds the dropdown lists, restores
 * the previous selections, dates and member toggles, then fills in dates for preset ranges. Every
 * change to a date string runs IsValidStartEndDate, and the resulting flags gate ApplyCommand.
 * Apply packs the page state into a new ClaimsFilterOptions and pops back with it. Back restores
 * the member toggles that were recorded on entry.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.Controls;
using Bradadex.Common;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Member.Mobile.Services.Dialogs;

namespace Bradadex.Member.Mobile.ViewModels;

[QueryProperty("FilterOptions", "ClaimsFilterOptions")]
public partial class ClaimsFilterViewModel : ViewModelBase {
    private readonly IDialogService _dialogService;

    #region Observable properties

    /// <summary>
    /// Selected sort order. InitializeAsync defaults it to the first entry, ServiceDateMostRecent,
    /// when nothing is restored.
    /// </summary>
    [ObservableProperty] private EnumModel<ClaimsConstants.SortByFilter> _selectedFilterSortBy;

    [ObservableProperty] private ObservableCollection<EnumModel<ClaimsConstants.SortByFilter>> _sortByOptions;

    /// <summary>
    /// Compared by reference with ClaimTypes.First() in OnApply, so it must point at an instance
    /// inside ClaimTypes.
    /// </summary>
    [ObservableProperty] private EnumModel<ClaimsConstants.ClaimTypeFilter> _selectedFilterClaimType;

    [ObservableProperty] private ObservableCollection<EnumModel<ClaimsConstants.ClaimTypeFilter>> _claimTypes;

    /// <summary>
    /// A change also refreshes EnableCustomDates and re-evaluates CanApplyFilters, because only
    /// CustomRange makes the date validity flags block the command.
    /// </summary>
    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(EnableCustomDates))]
    [NotifyCanExecuteChangedFor(nameof(ApplyCommand))]
    private EnumModel<ClaimsConstants.DateOfServiceFilter> _selectedFilterDateOfService;

    [ObservableProperty]
    private ObservableCollection<EnumModel<ClaimsConstants.DateOfServiceFilter>> _dateOfServiceOptions;

    /// <summary>
    /// Set by IsValidStartEndDate. Each change re-queries ApplyCommand's CanExecute.
    /// </summary>
    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ApplyCommand))]
    private bool _isStartDateValid;

    [ObservableProperty]
    [NotifyCanExecuteChangedFor(nameof(ApplyCommand))]
    private bool _isEndDateValid;

    /// <summary>
    /// True when either date is older than ThreeYearLimit. The message then shows at full page
    /// width and the per-field error lists stay empty.
    /// </summary>
    [ObservableProperty] private bool _isScreenWideDateError;

    [ObservableProperty] private LocalizedString _dateErrorMessageFullPageWidth;

    [ObservableProperty] private LocalizedString _startDateErrorMessage;

    [ObservableProperty] private LocalizedString _endDateErrorMessage;

    /// <summary>
    /// Replaced with a new list on every validation pass rather than mutated, so the bound view
    /// sees a property change each time.
    /// </summary>
    [ObservableProperty] private List<LocalizedString> _startDateErrorsSource;

    [ObservableProperty] private List<LocalizedString> _endDateErrorsSource;

    /// <summary>
    /// Set once at construction to today minus three years. It is the oldest date accepted by the
    /// picker seed and by validation.
    /// </summary>
    [ObservableProperty] private DateTime _threeYearLimit;

    /// <summary>
    /// Captured once at construction and includes the time of day. Dates after it fail validation
    /// unless CurrentPlanYear is selected.
    /// </summary>
    [ObservableProperty] private DateTime _currentDate;

    [ObservableProperty] private bool _isFocused;

    [ObservableProperty] private bool _isBusy;

    [ObservableProperty] private bool _showStartDateCalendar;

    [ObservableProperty] private bool _showEndDateCalendar;

    [ObservableProperty] private ObservableCollection<PlanInfoMinified> _memberPlans;

    /// <summary>
    /// Filled by shell navigation before InitializeAsync reads it. OnApply replaces it with a fresh
    /// object that is sent back to the previous page.
    /// </summary>
    [ObservableProperty] private ClaimsFilterOptions _filterOptions;

    [ObservableProperty] private ObservableCollection<MemberFilterItem> _memberFilterItems;

    /// <summary>
    /// True only when more than one member is listed. Only then does having no member enabled block
    /// OnApply.
    /// </summary>
    [ObservableProperty] private bool _hasMemberFilters;

    [ObservableProperty] private bool _areMemberFiltersValid;

    [ObservableProperty] private bool _enableApplyFilter;

    #endregion

    /// <summary>
    /// Seed and result values for the date picker popups. These are plain fields, so the view gets
    /// no change notification for them.
    /// </summary>
    public DateTime PopupFilterStartDate;
    public DateTime PopupFilterEndDate;
    private string _filterStartDate;
    private string _filterEndDate;

    public bool EnableCustomDates => SelectedFilterDateOfService?.Value ==
                                     ClaimsConstants.DateOfServiceFilter.CustomRange;

    /// <summary>
    /// The equality check skips revalidation when the text is unchanged. Any other assignment,
    /// including null from a plan without dates, reruns IsValidStartEndDate and rewrites all error
    /// state.
    /// </summary>
    public string FilterStartDate {
        get => _filterStartDate;
        set {
            if (_filterStartDate == value) return;
            _filterStartDate = value;
            OnPropertyChanged(nameof(FilterStartDate));
            IsValidStartEndDate();
        }
    }

    public string FilterEndDate {
        get => _filterEndDate;
        set {
            if (_filterEndDate == value) return;
            _filterEndDate = value;
            OnPropertyChanged(nameof(FilterEndDate));
            IsValidStartEndDate();
        }
    }

    /// <summary>
    /// Maps MemberID to its EnableFilter value on entry, with a null ID stored under the empty
    /// string. Entries are overwritten on re-entry, never removed, and Back reads them.
    /// </summary>
    private readonly Dictionary<string, bool> _originalToggleStates = new();

    /// <summary>
    /// Constructor
    /// </summary>
    public ClaimsFilterViewModel(ICommunicationService communicationService,
        IFamilyService familyService,
        INavigationService navigationService,
        IAnalyticsService analyticsService,
        ITestableLogger<ClaimsFilterViewModel> logger,
        IDialogService dialogService) :
        base(communicationService, logger, navigationService, familyService, analyticsService) {
        _dialogService = dialogService;
        SortByOptions = new ObservableCollection<EnumModel<ClaimsConstants.SortByFilter>>();
        ClaimTypes = new ObservableCollection<EnumModel<ClaimsConstants.ClaimTypeFilter>>();
        DateOfServiceOptions = new ObservableCollection<EnumModel<ClaimsConstants.DateOfServiceFilter>>();
        StartDateErrorsSource = new List<LocalizedString>();
        EndDateErrorsSource = new List<LocalizedString>();
        CurrentDate = DateTime.Now;
        ThreeYearLimit = DateTime.Today.AddYears(-3);
        MemberPlans = new ObservableCollection<PlanInfoMinified>();
        MemberFilterItems = new ObservableCollection<MemberFilterItem>();
        AreMemberFiltersValid = true;
        EnableApplyFilter = true;
        IsLoading = true;
    }

    protected override void LogPageViewAnalyticsEvent() =>
        LogAnalyticsEvent("Claims (Mobile) - View - Filter Sort Page", "core_claims_filter-sort-page-view");

    protected override void LogBackButtonAnalyticsEvent() =>
        LogAnalyticsEvent("Claims (Mobile) - Click - Filter Sort Cancel Button", "core_claims_filter-sort-cancel-button");

    [RelayCommand]
    private void OnDropDownFocusChanged(object data) {
        // Called when a dropdown's focus changes. For any preset range, the date fields are
        // recomputed from the current selection. A custom range keeps the dates the user typed.
        if (!EnableCustomDates)
            SetFilterDatesForNonCustomRange();
    }

    [RelayCommand]
    private void OnSortChanged() =>
        LogAnalyticsEvent("Claims (Mobile) - Click - Filter Sort By Dropdown", "core_claims_filter-sort_sort-by-dropdown");

    [RelayCommand]
    private void OnTypeFilterChanged() =>
        LogAnalyticsEvent("Claims (Mobile) - Click - Filter Type Dropdown", "core_claims_filter-sort_type-dropdown");

    [RelayCommand]
    private void OnDateFilterChanged() =>
        LogAnalyticsEvent("Claims (Mobile) - Click - Filter Date of Service Dropdown",
            "core_claims_filter-sort_date-of-service-dropdown");

    [RelayCommand]
    private void LogStartDateInputHeap() =>
        LogAnalyticsEvent("Claims (Mobile) - Change - Custom Range Date Picker Start Date",
            "core_claims_filter-sort-date-picker-start-date");

    [RelayCommand]
    private void LogEndDateInputHeap() =>
        LogAnalyticsEvent("Claims (Mobile) - Change - Custom Range Date Picker End Date",
            "core_claims_filter-sort-date-picker-end-date");

    [RelayCommand]
    private void OnFocus(bool isFocused) => IsFocused = isFocused;

    [RelayCommand]
    private void OnUnFocus(bool isFocused) => IsFocused = isFocused;

    [RelayCommand]
    private async Task OnOpenCalendar(bool isStartDate) {
        // Seeds both popup dates before either picker opens, so the picker starts from the typed
        // date when it is usable.
        SetCalendarDates();
        if (isStartDate) {
            // A null result means the picker returned no date, so the previous value is kept.
            // Assigning the formatted text goes through the setter and triggers validation.
            PopupFilterStartDate = await _dialogService
                .DisplayDatePickerAsync(PopupFilterStartDate, ThreeYearLimit) ?? PopupFilterStartDate;
            FilterStartDate = PopupFilterStartDate.ToString("MM/dd/yyyy");
        }
        else {
            PopupFilterEndDate = await _dialogService
                .DisplayDatePickerAsync(PopupFilterEndDate, ThreeYearLimit) ?? PopupFilterEndDate;
            FilterEndDate = PopupFilterEndDate.ToString("MM/dd/yyyy");
        }
    }

    /// <summary>
    /// CanExecute only applies to UI invocations. OnResetAll calls OnApply directly and relies on
    /// the early return inside instead.
    /// </summary>
    [RelayCommand(CanExecute = nameof(CanApplyFilters))]
    private async Task OnApply() {
        try {
            IsBusy = true;
            // A new options object is built on each call, but the early return leaves
            // FilterOptions holding a partly filled object until the next call.
            FilterOptions = new ClaimsFilterOptions();
            // Records whether at least one member toggle is on. The view uses this, together with
            // EnableApplyFilter, to show the member error state.
            AreMemberFiltersValid = Utilities.IsAny(MemberFilterItems, m => m.EnableFilter);
            FilterOptions.ClaimTypeFilter = SelectedFilterClaimType?.Value;
            FilterOptions.DateOfServiceFilter = SelectedFilterDateOfService?.Value;
            // FilterByClaimType is true unless the selection is the first list entry, AllTypes.
            // ClaimTypes must be non-empty here or First() throws.
            FilterOptions.FilterByClaimType = SelectedFilterClaimType != ClaimTypes.First();
            EnableApplyFilter = MemberFilterItems.Any(x => x.EnableFilter);

            // Parsed as (!AreMemberFiltersValid && HasMemberFilters) || !IsEndDateValid ||
            // !IsStartDateValid. The page stays open, and the finally block clears IsBusy. Date
            // flags are checked even for preset ranges, because those dates also pass through
            // validation.
            if (!AreMemberFiltersValid && HasMemberFilters || !IsEndDateValid || !IsStartDateValid) return;

            FilterOptions.ClaimsDateStartFilter = FilterStartDate;
            FilterOptions.ClaimsDateEndFilter = FilterEndDate;
            FilterOptions.FilterSortBy = SelectedFilterSortBy?.Value;
            FilterOptions.MemberFilters = MemberFilterItems.ToList();
            IsBusy = false;
            LogAnalyticsEvent("Claims (Mobile) - Click - Apply Button", "core_claims_filter-apply-button");
            // Returns to the previous page and hands it the options under the same
            // "ClaimsFilterOptions" key that this page receives them on.
            await NavigationService.PopAsync(new ShellNavigationQueryParameters {
                { "ClaimsFilterOptions", FilterOptions }
            });
        }
        catch (Exception) {
            // Any failure while building or navigating sends the user to the API error page
            // instead of leaving the filter page half applied.
            await GoToAsync(PageNameConstants.ApiErrorPage, new ShellNavigationQueryParameters());
        }
        finally {
            IsBusy = false;
        }
    }

    [RelayCommand]
    private void OnMemberToggled(bool isToggled) {
        // Clears the member error state as soon as one member is enabled again. Setting it back to
        // invalid happens only in OnApply.
        if (MemberFilterItems.Any(x => x.EnableFilter)) {
            EnableApplyFilter = true;
            AreMemberFiltersValid = true;
        }
    }

    /// <summary>
    /// Preset ranges can always be applied from the button. A custom range needs both dates valid.
    /// For example, with CustomRange and an end date before the start, both flags are false and the
    /// command is disabled.
    /// </summary>
    private bool CanApplyFilters() => !EnableCustomDates || IsStartDateValid && IsEndDateValid;

    [RelayCommand]
    private async Task OnResetAll() {
        // The first entries are AllTypes, Past90Days (first in both the full and the restricted
        // date lists) and ServiceDateMostRecent.
        SelectedFilterClaimType = ClaimTypes.First();
        SelectedFilterDateOfService = DateOfServiceOptions.First();
        SelectedFilterSortBy = SortByOptions.First();

        // Only the logged-in user's toggle stays on after a reset.
        foreach (var memberFilter in MemberFilterItems)
            memberFilter.EnableFilter = memberFilter.IsLoggedInUser;

        // Fills the last 90 days for the Past90Days selection made above. The final OnApply then
        // closes the page with the reset options.
        SetFilterDatesForNonCustomRange();
        LogAnalyticsEvent("Claims (Mobile) - Click - Reset All Button", "core_claims_filter-reset-all-button");
        await OnApply();
    }

    public override async Task InitializeAsync() {
        IsLoading = true;
        await base.InitializeAsync();
        // Family and plan data load concurrently. The date options are built afterwards because
        // GetDateOfServiceFilterOptions reads Family.
        await Task.WhenAll(FetchFamilyAsync(false), LoadFamilyPlans());
        // Lists are built only when empty, so re-initializing keeps the same instances. Selected
        // items then still compare equal by reference in OnApply.
        if (!SortByOptions.Any()) {
            SortByOptions = GetSortByFilterOptions();
        }

        if (!ClaimTypes.Any()) {
            ClaimTypes = GetClaimTypeFilterOptions();
        }

        if (!DateOfServiceOptions.Any()) {
            DateOfServiceOptions = GetDateOfServiceFilterOptions();
        }

        // Member items are rebuilt from the incoming options on every initialization rather than
        // appended.
        MemberFilterItems?.Clear();
        if (FilterOptions != null) {
            // Restores by enum value. FirstOrDefault yields null when the value is absent, for
            // example a plan-year option removed for a restricted family, and the fallback below
            // then picks the first entry.
            if (FilterOptions.ClaimTypeFilter.HasValue) {
                SelectedFilterClaimType =
                    ClaimTypes.FirstOrDefault(x => x.Value == FilterOptions.ClaimTypeFilter.GetValueOrDefault());
            }

            if (FilterOptions.DateOfServiceFilter.HasValue) {
                SelectedFilterDateOfService =
                    DateOfServiceOptions.FirstOrDefault(x =>
                        x.Value == FilterOptions.DateOfServiceFilter.GetValueOrDefault());
            }

            if (FilterOptions.FilterSortBy.HasValue) {
                SelectedFilterSortBy =
                    SortByOptions.FirstOrDefault(x => x.Value == FilterOptions.FilterSortBy.GetValueOrDefault());
            }

            // Normalizes the stored text to MM/dd/yyyy. Unparseable text becomes empty and later
            // fails validation as an invalid date. Validation runs here before the end date is
            // restored, so its result is interim until the end date is set.
            if (!string.IsNullOrWhiteSpace(FilterOptions.ClaimsDateStartFilter)) {
                FilterStartDate = DateTime.TryParse(FilterOptions.ClaimsDateStartFilter, out var parsedDate)
                    ? parsedDate.ToString("MM/dd/yyyy")
                    : string.Empty;
            }

            if (!string.IsNullOrWhiteSpace(FilterOptions.ClaimsDateEndFilter)) {
                FilterEndDate = DateTime.TryParse(FilterOptions.ClaimsDateEndFilter, out var parsedDate)
                    ? parsedDate.ToString("MM/dd/yyyy")
                    : string.Empty;
            }

            if (FilterOptions?.MemberFilters != null && Utilities.IsAny(FilterOptions.MemberFilters)) {
                // The same item objects from the incoming options are shown here, so their toggles
                // are recorded now and restored by Back.
                foreach (var memberFilterItem in FilterOptions.MemberFilters) {
                    MemberFilterItems?.Add(memberFilterItem);
                    _originalToggleStates[memberFilterItem.MemberID ?? string.Empty] = memberFilterItem.EnableFilter;
                }

                HasMemberFilters = MemberFilterItems?.Count > 1;
            }
        }

        if (SelectedFilterSortBy == null) {
            if (SortByOptions.Any()) {
                SelectedFilterSortBy = SortByOptions.First();
            }
        }

        if (SelectedFilterClaimType == null) {
            if (ClaimTypes.Any()) {
                SelectedFilterClaimType = ClaimTypes.First();
            }
        }

        if (SelectedFilterDateOfService == null) {
            if (DateOfServiceOptions.Any()) {
                SelectedFilterDateOfService = DateOfServiceOptions.First();
            }
        }

        // Runs last, so for preset ranges it overwrites the restored dates with freshly computed
        // ones. A custom range keeps the restored dates.
        SetFilterDatesForNonCustomRange();
        IsLoading = false;
    }

    public override async Task Back() {
        try {
            // Reverts each toggle to its state on entry so a cancelled visit leaves the shared
            // member items unchanged. A member missing from the map makes the indexer throw. That
            // is logged, and navigation still happens in the finally block.
            if (MemberFilterItems != null && _originalToggleStates != null) {
                foreach (var filter in MemberFilterItems)
                    filter.EnableFilter = _originalToggleStates[filter.MemberID ?? string.Empty];
            }
        }
        catch (Exception ex) {
            Logger.LogError(ex, "Failed to reset claims filter member toggle states");
        }
        finally {
            await base.Back();
        }
    }

    private ObservableCollection<EnumModel<ClaimsConstants.SortByFilter>> GetSortByFilterOptions() {
        // List order matters: the first entry is the default and the reset value.
        return new ObservableCollection<EnumModel<ClaimsConstants.SortByFilter>> {
            new() {
                Value = ClaimsConstants.SortByFilter.ServiceDateMostRecent,
                Description = new LocalizedString("Claims_FilterPage_SortBy_ServiceDateMostRecent")
            },
            new() {
                Value = ClaimsConstants.SortByFilter.ServiceDateOldest,
                Description = new LocalizedString("Claims_FilterPage_SortBy_ServiceDateOldest")
            },
            new() {
                Value = ClaimsConstants.SortByFilter.Provider, Description = new LocalizedString("Claims_FilterPage_SortBy_Provider")
            },
        };
    }

    private ObservableCollection<EnumModel<ClaimsConstants.DateOfServiceFilter>> GetDateOfServiceFilterOptions() {
        // Past90Days is first in this list, so it stays the default after filtering.
        var restrictedDateOptions = new List<EnumModel<ClaimsConstants.DateOfServiceFilter>>
        {
            new()
            {
                Value = ClaimsConstants.DateOfServiceFilter.Past90Days,
                Description = new LocalizedString("Claims_FilterPage_DateOfService_Past90Days")
            },
            new()
            {
                Value = ClaimsConstants.DateOfServiceFilter.CurrentPlanYear,
                Description = new LocalizedString("Claims_FilterPage_DateOfService_CurrentPlanYear")
            },
            new()
            {
                Value = ClaimsConstants.DateOfServiceFilter.PastPlanYear,
                Description = new LocalizedString("Claims_FilterPage_DateOfService_PastPlanYear")
            },
            new()
            {
                Value = ClaimsConstants.DateOfServiceFilter.CustomRange,
                Description = new LocalizedString("Claims_FilterPage_DateOfService_CustomRange")
            },
        };

        // For families with IsCHPHOH set, the plan-year options are removed, leaving only
        // Past90Days and CustomRange.
        if (Family?.IsCHPHOH ?? false) {
            restrictedDateOptions = restrictedDateOptions
                .Where(x => x.Value != ClaimsConstants.DateOfServiceFilter.CurrentPlanYear &&
                            x.Value != ClaimsConstants.DateOfServiceFilter.PastPlanYear).ToList();
        }

        return new ObservableCollection<EnumModel<ClaimsConstants.DateOfServiceFilter>>(restrictedDateOptions);
    }

    private ObservableCollection<EnumModel<ClaimsConstants.ClaimTypeFilter>> GetClaimTypeFilterOptions() {
        // AllTypes must stay first. OnApply treats the first entry as "no claim type filter".
        return new ObservableCollection<EnumModel<ClaimsConstants.ClaimTypeFilter>> {
            new() {
                Value = ClaimsConstants.ClaimTypeFilter.AllTypes,
                Description = new LocalizedString("Claims_FilterPage_ClaimType_AllTypes")
            },
            new() {
                Value = ClaimsConstants.ClaimTypeFilter.Medical,
                Description = new LocalizedString("Claims_FilterPage_ClaimType_Medical")
            },
            new() {
                Value = ClaimsConstants.ClaimTypeFilter.Facility,
                Description = new LocalizedString("Claims_FilterPage_ClaimType_Facility")
            },
            new() {
                Value = ClaimsConstants.ClaimTypeFilter.Wellbeing,
                Description = new LocalizedString("Claims_FilterPage_ClaimType_Wellbeing")
            },
            new() {
                Value = ClaimsConstants.ClaimTypeFilter.Pharmacy,
                Description = new LocalizedString("Claims_FilterPage_ClaimType_Pharmacy")
            },
            new() {
                Value = ClaimsConstants.ClaimTypeFilter.Dental,
                Description = new LocalizedString("Claims_FilterPage_ClaimType_Dental")
            },
        };
    }

    /// <summary>
    /// Each popup date uses the typed date only if it parses and lies between ThreeYearLimit and
    /// CurrentDate. Otherwise the start falls back to 90 days before today and the end to today.
    /// For example, an empty start field opens the picker at today minus 90 days.
    /// </summary>
    private void SetCalendarDates() {
        var now = DateTime.Now;
        if (DateTime.TryParse(FilterStartDate, out var startDate) && startDate >= ThreeYearLimit &&
            startDate <= CurrentDate)
            PopupFilterStartDate = startDate;
        else
            PopupFilterStartDate = now.AddDays(-90).Date;

        if (DateTime.TryParse(FilterEndDate, out var endDate) && endDate >= ThreeYearLimit && endDate <= CurrentDate)
            PopupFilterEndDate = endDate;
        else
            PopupFilterEndDate = DateTime.Now.Date;
    }

    private void IsValidStartEndDate() {
        // Resets all flags and messages first, so each pass reflects only the current pair of
        // strings.
        IsStartDateValid = true;
        IsEndDateValid = true;
        IsScreenWideDateError = false;
        DateErrorMessageFullPageWidth = LocalizedString.Empty;
        StartDateErrorMessage = LocalizedString.Empty;
        EndDateErrorMessage = LocalizedString.Empty;
        StartDateErrorsSource = new List<LocalizedString>();
        EndDateErrorsSource = new List<LocalizedString>();

        // A failed TryParse leaves the out value at DateTime.MinValue (1/1/0001). That is why the
        // three-year checks below exclude that value, so one bad field does not also raise the
        // full-width error.
        if (!DateTime.TryParse(FilterStartDate, out var startDateParsed)) {
            IsStartDateValid = false;
            StartDateErrorMessage = new LocalizedString("Claims_FilterPage_InvalidDateError");
        }

        if (!DateTime.TryParse(FilterEndDate, out var endDateParsed)) {
            IsEndDateValid = false;
            EndDateErrorMessage = new LocalizedString("Claims_FilterPage_InvalidDateError");
        }

        // Either date before ThreeYearLimit marks only that field invalid, but the message is
        // shared and shown full width.
        if (startDateParsed < ThreeYearLimit && startDateParsed != new DateTime(1, 1, 1)) {
            IsStartDateValid = false;
            DateErrorMessageFullPageWidth = new LocalizedString("Claims_FilterPage_DateErrorThreeYears");
            IsScreenWideDateError = true;
        }

        if (endDateParsed < ThreeYearLimit && endDateParsed != new DateTime(1, 1, 1)) {
            IsEndDateValid = false;
            DateErrorMessageFullPageWidth = new LocalizedString("Claims_FilterPage_DateErrorThreeYears");
            IsScreenWideDateError = true;
        }

        if (Utilities.IsAny(DateOfServiceOptions)) {
            // The future-date check is skipped for CurrentPlanYear. Those dates come from the
            // current plan, whose end date can lie after CurrentDate.
            if (SelectedFilterDateOfService?.Value != ClaimsConstants.DateOfServiceFilter.CurrentPlanYear) {
                if (startDateParsed > CurrentDate) {
                    IsStartDateValid = false;
                    StartDateErrorMessage = new LocalizedString("Claims_FilterPage_InvalidDateError");
                }

                if (endDateParsed > CurrentDate) {
                    IsEndDateValid = false;
                    EndDateErrorMessage = new LocalizedString("Claims_FilterPage_InvalidDateError");
                }
            }
        }

        // Per-field lists are filled only when no full-width error is shown. They may hold an
        // empty message when the field is valid.
        if (!IsScreenWideDateError) {
            StartDateErrorsSource = new List<LocalizedString> { StartDateErrorMessage };
            EndDateErrorsSource = new List<LocalizedString> { EndDateErrorMessage };
        }

        // Ordering is compared only when both dates are individually valid. Otherwise the existing
        // errors stand.
        if (!IsEndDateValid || !IsStartDateValid) return;

        // Both sides are flagged for a reversed range. For example, a start one month after the
        // end makes start and end invalid, each with its own message. Equal dates pass.
        IsStartDateValid = DateTime.Compare(startDateParsed, endDateParsed) <= 0;
        if (!IsStartDateValid) {
            StartDateErrorMessage = new LocalizedString("Claims_FilterPage_StartDateError2");
            if (!IsScreenWideDateError) {
                StartDateErrorsSource = new List<LocalizedString> { StartDateErrorMessage };
            }
        }

        IsEndDateValid = DateTime.Compare(endDateParsed, startDateParsed) >= 0;
        if (!IsEndDateValid) {
            EndDateErrorMessage = new LocalizedString("Claims_FilterPage_EndDateError2");
            if (!IsScreenWideDateError) {
                EndDateErrorsSource = new List<LocalizedString> { EndDateErrorMessage };
            }
        }
    }

    private async Task LoadFamilyPlans() {
        IsLoading = true;
        // Plans are fetched only once per view model. A missing FamilyService or a null result
        // yields an empty list.
        if (!Utilities.IsAny(MemberPlans)) {
            var memberPlansMinified = await (FamilyService?.GetPlanInfoMinified(true) ?? Task.FromResult(new List<PlanInfoMinified>()));
            memberPlansMinified ??= [];
            // Newest plans come first by BeginDate, so FirstOrDefault on the lookup below picks
            // the most recent plan in each group.
            foreach (var plan in memberPlansMinified.OrderByDescending(x => x.BeginDate)) {
                MemberPlans.Add(plan);
            }
        }

        IsLoading = false;
    }

    private void SetFilterDatesForNonCustomRange() {
        // Does nothing before the date options are built. This keeps the focus handler inert while
        // loading.
        if (!Utilities.IsAny(DateOfServiceOptions)) return;
        if (SelectedFilterDateOfService?.Value == ClaimsConstants.DateOfServiceFilter.Past90Days) {
            var now = DateTime.Now;
            // Past90Days spans from 90 days before now to now. The setters trigger validation
            // after each assignment.
            FilterStartDate = now.AddDays(-90).ToString("MM/dd/yyyy");
            FilterEndDate = now.ToString("MM/dd/yyyy");
        }
        else if (MemberPlans.Any()) {
            if (SelectedFilterDateOfService?.Value == ClaimsConstants.DateOfServiceFilter.CurrentPlanYear ||
                SelectedFilterDateOfService?.Value == ClaimsConstants.DateOfServiceFilter.PastPlanYear) {
                // Plans with an unknown IsCurrentPlanYear are left out. Indexing the lookup with
                // an absent key yields an empty sequence rather than throwing.
                var memberPlanLookup = MemberPlans
                    .Where(x => x.IsCurrentPlanYear != null)
                    .ToLookup(x => x.IsCurrentPlanYear, x => x);

                // PastPlanYear uses the newest non-current plan. If there is none, it falls
                // through to the current plan. If neither group has plans, the dates stay
                // unchanged.
                if (SelectedFilterDateOfService?.Value == ClaimsConstants.DateOfServiceFilter.PastPlanYear &&
                    Utilities.IsAny(memberPlanLookup[false])) {
                    var memberPlan = memberPlanLookup[false].FirstOrDefault();
                    // A plan with no BeginDate or EndDate sets the field to null, which then fails
                    // validation as an invalid date.
                    FilterStartDate = memberPlan?.BeginDate?.ToString("MM/dd/yyyy");
                    FilterEndDate = memberPlan?.EndDate?.ToString("MM/dd/yyyy");
                }
                else if (Utilities.IsAny(memberPlanLookup[true])) {
                    var memberPlan = memberPlanLookup[true].FirstOrDefault();
                    FilterStartDate = memberPlan?.BeginDate?.ToString("MM/dd/yyyy");
                    FilterEndDate = memberPlan?.EndDate?.ToString("MM/dd/yyyy");
                }
            }
        }
    }
}
