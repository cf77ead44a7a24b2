/*
 * Shows the prepaid expense card's purse balances and its transactions. InitializeAsync loads in a
 * fixed order: the family, then the balances, then the transactions. LoadBalancesAsync builds one
 * ExpenseItemModel per purse and, once, the purse filter options. LoadTransactionsAsync reads the
 * date range and the selected purse from FilterOptions, fetches the transactions and groups them
 * by day. FilterOptions is sent to the filter page and comes back through ApplyQueryAttributes.
 * Balances and transactions have separate error flags, so one can fail while the other still
 * shows.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.Services.Data.Abstractions;

namespace Bradadex.Member.Mobile.ViewModels;

/// <summary>
/// The Nations prepaid expense card: purse balances and the card transactions, filtered by purse and
/// date range on TransactionsFilterPage.
/// </summary>
public partial class NationsPrepaidExpenseCardViewModel : ViewModelBase
{
    private readonly INationsService _nationsService;
    private readonly IConfigService _configService;

    [ObservableProperty]
    private IList<ExpenseItemModel> _expenses = [];

    [ObservableProperty]
    private bool _isShowExpenseErrorState;

    [ObservableProperty]
    private bool _isShowTransactionErrorState;

    [ObservableProperty]
    private ObservableCollection<NationTransactionDateModel> _nationTransactionDates = [];

    [ObservableProperty]
    private TransactionFilterOptions _filterOptions;

    public NationsPrepaidExpenseCardViewModel(
        ICommunicationService communicationService,
        ITestableLogger<NationsPrepaidExpenseCardViewModel> logger,
        INavigationService navigationService,
        IFamilyService familyService,
        IAnalyticsService analyticsService,
        INationsService nationsService,
        IConfigService configService)
        : base(communicationService, logger, navigationService, familyService, analyticsService)
    {
        _nationsService = nationsService;
        _configService = configService;
        // Loading is on from construction, so the page shows its loading state before
        // InitializeAsync starts.
        IsLoading = true;
    }

    public override async Task InitializeAsync()
    {
        try
        {
            IsLoading = true;
            // The order matters. The family supplies the group number used for the purse answers.
            // The balances build the purse options, which the transaction load reads to pick a
            // wallet.
            await FetchFamilyAsync();
            await LoadBalancesAsync();
            await LoadTransactionsAsync();
        }
        finally
        {
            IsLoading = false;
        }
    }

    /// <summary>
    /// Options coming back from the filter page apply when the page appears again and reloads.
    /// </summary>
    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        // Values of another type, or a missing key, leave the current options untouched.
        if (query.TryGetValue(NavigationParametersConstants.TransactionFilterOptionsKey, out var value) && value is TransactionFilterOptions options)
        {
            FilterOptions = options;
        }
    }

    private async Task LoadBalancesAsync()
    {
        // Entries with a blank benefit type are dropped. A null response stays null.
        var balances = (await _nationsService.GetNationsBalanceAsync())?.Where(b => !string.IsNullOrWhiteSpace(b.BenefitType)).ToList();
        // A null or empty list shows the balance error and leaves Expenses as it was.
        IsShowExpenseErrorState = balances is null || balances.Count == 0;
        if (IsShowExpenseErrorState)
        {
            return;
        }

        // One item per purse; the grocery and utilities balances are summed into the grocery purse.
        Expenses = balances
            .GroupBy(b => b.ExpenseTypeForBenefitType)
            .OrderBy(g => g.Key switch { ExpenseType.OTC => 1, ExpenseType.Grocery => 2, ExpenseType.Dental => 3, _ => 4 })
            .Select(g => new ExpenseItemModel
            {
                ExpenseType = g.Key,
                ExpiresOn = DateTime.TryParse(g.First().ExpirationDate, out var expires) ? expires : DateTime.Now.AddYears(1),
                Title = g.First().TitleForBenefitType,
                TotalBalance = g.Sum(b => Convert.ToDouble(b.DepositAmount)),
                UsedBalance = g.Sum(b => Convert.ToDouble(b.AmountSpent)),
                ExpenseInformationHeader = g.First().QuestionForBenefitType,
                ExpenseInformationContent = g.First().AnswerForBenefitType(Family?.GroupNumber),
                ShowNationsBenefitLink = g.First().ShouldShowNationsBenefitNote
            })
            .ToList();

        // The purse filter offers All plus the purses that can be filtered (OTC and dental) the member has.
        if (FilterOptions.FilterByPurseOptions is null)
        {
            // These options are built only when none exist yet, so a purse chosen on the filter
            // page survives a reload. OTC maps to OTC, Dental to Dental and every other purse to
            // All, then Distinct merges the repeats. Purses OTC and Grocery, for example, give All
            // and OTC, with All selected.
            var purses = new[] { TransactionsFilterByPurse.All }
                .Concat(Expenses.Select(e => e.ExpenseType switch { ExpenseType.OTC => TransactionsFilterByPurse.OTC, ExpenseType.Dental => TransactionsFilterByPurse.Dental, _ => TransactionsFilterByPurse.All }))
                .Distinct()
                .Select(p => new PurseOptionModel { Value = p, Description = new($"BenefitsAndCoverage_NationsPrepaidExpense_Filter_by_Purse_{p}"), IsSelected = p == TransactionsFilterByPurse.All })
                .ToList();
            // The with expression makes a new options instance, so the change notification fires
            // for FilterOptions.
            FilterOptions = FilterOptions with { FilterByPurseOptions = purses };
        }
    }

    private async Task LoadTransactionsAsync()
    {
        // Both ends are sent as yyyy-MM-dd strings computed by GetDateRange.
        var (from, to) = GetDateRange(FilterOptions);
        var transactions = await _nationsService.GetNationsTransactionsAsync(from.ToString("yyyy-MM-dd"), to.ToString("yyyy-MM-dd"));
        // Only a null response is an error. An empty list simply shows no transactions.
        IsShowTransactionErrorState = transactions is null;
        if (transactions is null)
        {
            NationTransactionDates = [];
            return;
        }

        // No selection, or All, gives a null wallet code, and a null code means no wallet filter.
        var walletCode = FilterOptions.FilterByPurseOptions?.FirstOrDefault(p => p.IsSelected)?.Value switch
        {
            TransactionsFilterByPurse.OTC => NationBenefitConstants.TransactionWalletName.Otc,
            TransactionsFilterByPurse.Dental => NationBenefitConstants.TransactionWalletName.Den,
            _ => null
        };
        // Transactions are sorted newest first before grouping. GroupBy keeps first-seen order, so
        // both the days and the entries within each day run newest first. Entries without a date
        // sort last and fall under an empty header.
        NationTransactionDates = new(transactions
            .Where(t => walletCode is null || string.Equals(t.WalletCode, walletCode, StringComparison.OrdinalIgnoreCase))
            .OrderByDescending(t => t.TransactionDate)
            .GroupBy(t => t.TransactionDate?.Date)
            .Select(g => new NationTransactionDateModel(g.Key?.ToString("MMMM d, yyyy") ?? string.Empty, g)));
    }

    /// <summary>
    /// The first and last day of the chosen range; without a choice the past 90 days.
    /// </summary>
    public static (DateTime From, DateTime To) GetDateRange(TransactionFilterOptions options)
    {
        // Today is used without a time of day. Past7Days, for example, gives today minus 7 days
        // through today. A custom range with a missing end uses today for that end.
        var today = DateTime.Today;
        // A null option uses the filter page's default, and any value not listed gives the past 90
        // days.
        return (options.FilterByDateOption ?? TransactionsFilterViewModel.DefaultDateOption) switch
        {
            TransactionsFilterByDate.Past7Days => (today.AddDays(-7), today),
            TransactionsFilterByDate.Past30Days => (today.AddDays(-30), today),
            TransactionsFilterByDate.CurrentMonth => (new DateTime(today.Year, today.Month, 1), today),
            TransactionsFilterByDate.CurrentPlanYear => (new DateTime(today.Year, 1, 1), today),
            TransactionsFilterByDate.Custom => (options.FilterByDateCustomStartDate ?? today, options.FilterByDateCustomEndDate ?? today),
            _ => (today.AddDays(-90), today)
        };
    }

    /// <summary>
    /// The address is read from configuration under NationsUrl each time the command runs.
    /// </summary>
    [RelayCommand]
    private Task OpenNationsBenefits() => CommunicationService.OpenAsync(_configService.GetSettingValue<string>("NationsUrl"));

    [RelayCommand]
    private Task OpenNationsBenefitsUrl() => OpenNationsBenefits();

    [RelayCommand]
    private Task NavigateToFrequentlyAskedQuestions() => GoToAsync(nameof(Views.NationsPrepaidExpenseFAQPage));

    /// <summary>
    /// The current options are passed along, so the filter page opens with them, including the
    /// purse options built here.
    /// </summary>
    [RelayCommand]
    private Task NavigateToFilter() => GoToAsync(nameof(Views.TransactionsFilterPage), new ShellNavigationQueryParameters
    {
        { NavigationParametersConstants.TransactionFilterOptionsKey, FilterOptions }
    });
}
