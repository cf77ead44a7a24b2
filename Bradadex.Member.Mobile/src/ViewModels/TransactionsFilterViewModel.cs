/*
 * Edits the transaction filter: which purses, and which date range. The options arrive in
 * ApplyQueryAttributes as a TransactionFilterOptions under the shared key. They are edited here
 * and then returned to the previous page through PopAsync under the same key. Reset returns to the
 * All purse and the default range. A custom range is validated only when it is the chosen option,
 * and its dates are sent only in that case.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;

namespace Bradadex.Member.Mobile.ViewModels;

/// <summary>
/// Filter of the Nations card transactions by purse and date range; the options come in and go back
/// under NavigationParametersConstants.TransactionFilterOptionsKey.
/// </summary>
public partial class TransactionsFilterViewModel : ViewModelBase
{
    /// <summary>
    /// Used at construction, when the incoming options carry no date choice, and on Reset.
    /// </summary>
    public const TransactionsFilterByDate DefaultDateOption = TransactionsFilterByDate.Past90Days;

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(CanFilterByPurse))]
    private IReadOnlyList<PurseOptionModel> _filterByPurseOptions = [];

    /// <summary>
    /// One option per enum value, each labelled by a fixed key prefix plus a suffix. Any value not
    /// named in the switch gets the Custom suffix.
    /// </summary>
    public IReadOnlyList<EnumModel<TransactionsFilterByDate>> FilterByDateOptions { get; } =
        Enum.GetValues<TransactionsFilterByDate>().Select(v => new EnumModel<TransactionsFilterByDate>(v)
        {
            Description = new LocalizedString("BenefitsAndCoverage_NationsPrepaidExpense_Filter_by_" + v switch
            {
                TransactionsFilterByDate.Past7Days => "Past_7_Days",
                TransactionsFilterByDate.Past30Days => "Past_30_Days",
                TransactionsFilterByDate.Past90Days => "Past_90_Days",
                TransactionsFilterByDate.CurrentMonth => "Current_Month",
                TransactionsFilterByDate.CurrentPlanYear => "Current_Plan_Year",
                _ => "Custom"
            })
        }).ToList();

    [ObservableProperty]
    [NotifyPropertyChangedFor(nameof(FilterByDateCustom))]
    private EnumModel<TransactionsFilterByDate> _filterByDateOption;

    /// <summary>
    /// The custom range starts as the last 30 days up to today. These defaults stay when the
    /// incoming options carry no dates.
    /// </summary>
    [ObservableProperty]
    private DateTime _filterByDateCustomStartDate = DateTime.Today.AddDays(-30);

    [ObservableProperty]
    private DateTime _filterByDateCustomEndDate = DateTime.Today;

    [ObservableProperty]
    private bool _filterByDateCustomStartDateError;

    [ObservableProperty]
    private LocalizedString _filterByDateCustomStartDateErrorDescription;

    [ObservableProperty]
    private bool _filterByDateCustomEndDateError;

    [ObservableProperty]
    private LocalizedString _filterByDateCustomEndDateErrorDescription;

    /// <summary>
    /// Purses are offered only when the member has more than one to choose from.
    /// </summary>
    public bool CanFilterByPurse => FilterByPurseOptions?.Count > 1;

    public bool FilterByDateCustom => FilterByDateOption?.Value == TransactionsFilterByDate.Custom;

    public TransactionsFilterViewModel(
        ICommunicationService communicationService,
        ITestableLogger<TransactionsFilterViewModel> logger,
        INavigationService navigationService,
        IAnalyticsService analyticsService)
        : base(communicationService, logger, navigationService, analyticsService: analyticsService)
    {
        // Selects the default so that FilterByDateOption is set before any query arrives.
        FilterByDateOption = FilterByDateOptions.First(o => o.Value == DefaultDateOption);
    }

    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        // A missing key, or a value of another type, leaves the defaults in place.
        if (!query.TryGetValue(NavigationParametersConstants.TransactionFilterOptionsKey, out var value) || value is not TransactionFilterOptions options)
        {
            return;
        }

        // The incoming purse list itself is kept. Reset changes its IsSelected flags, and
        // ApplyChanges passes the same list back.
        FilterByPurseOptions = options.FilterByPurseOptions ?? [];
        FilterByDateOption = FilterByDateOptions.First(o => o.Value == (options.FilterByDateOption ?? DefaultDateOption));
        FilterByDateCustomStartDate = options.FilterByDateCustomStartDate ?? FilterByDateCustomStartDate;
        FilterByDateCustomEndDate = options.FilterByDateCustomEndDate ?? FilterByDateCustomEndDate;
    }

    [RelayCommand]
    private void Reset()
    {
        foreach (var purse in FilterByPurseOptions)
        {
            // Reset leaves only the All purse selected.
            purse.IsSelected = purse.Value == TransactionsFilterByPurse.All;
        }
        FilterByDateOption = FilterByDateOptions.First(o => o.Value == DefaultDateOption);
        // Clears both error flags but keeps whatever custom dates were entered.
        FilterByDateCustomStartDateError = FilterByDateCustomEndDateError = false;
    }

    [RelayCommand]
    private Task ApplyChanges()
    {
        // The dates are checked only when Custom is chosen. Other ranges apply without validation.
        if (FilterByDateCustom && !ValidateCustomDates())
        {
            return Task.CompletedTask;
        }

        var options = new TransactionFilterOptions
        {
            FilterByPurseOptions = FilterByPurseOptions,
            FilterByDateOption = FilterByDateOption.Value,
            FilterByDateCustomStartDate = FilterByDateCustom ? FilterByDateCustomStartDate.Date : null,
            FilterByDateCustomEndDate = FilterByDateCustom ? FilterByDateCustomEndDate.Date : null
        };
        return NavigationService.PopAsync(new ShellNavigationQueryParameters
        {
            { NavigationParametersConstants.TransactionFilterOptionsKey, options }
        });
    }

    /// <summary>
    /// Neither date may lie in the future, and the start may not come after the end.
    /// </summary>
    private bool ValidateCustomDates()
    {
        // Equal dates pass. For example, a start on the 10th and an end on the 5th, both before
        // today, flag the start field.
        FilterByDateCustomStartDateError = FilterByDateCustomStartDate.Date > DateTime.Today || FilterByDateCustomStartDate.Date > FilterByDateCustomEndDate.Date;
        // When the start is both in the future and after the end, the future-date message wins.
        // The description is set whether or not the flag is raised.
        FilterByDateCustomStartDateErrorDescription = new LocalizedString(FilterByDateCustomStartDate.Date > DateTime.Today
            ? "BenefitsAndCoverage_NationsPrepaidExpense_Filter_by_Custom_Invalid_Date"
            : "BenefitsAndCoverage_NationsPrepaidExpense_Filter_by_Custom_Start_After_End");
        // The end date is checked only against today. A start after the end is reported on the
        // start field alone.
        FilterByDateCustomEndDateError = FilterByDateCustomEndDate.Date > DateTime.Today;
        FilterByDateCustomEndDateErrorDescription = new LocalizedString("BenefitsAndCoverage_NationsPrepaidExpense_Filter_by_Custom_Invalid_Date");
        return !FilterByDateCustomStartDateError && !FilterByDateCustomEndDateError;
    }
}
