/*
 * Backs a dashboard card that shows benefit balances from the balance service as a sorted list of
 * expense items, one of them selected. InitializeAsync loads the family first, because each item's
 * information text is built from the family's group number. It then builds the items, and any
 * exception is logged and reported as false. Benefits are merged by expense type, but only grocery
 * entries add up their balances. The list is ordered OTC, grocery, dental, then the rest, and a
 * null or empty response sets the error state instead.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

namespace Bradadex.Member.Mobile.ViewModels.Dashboard.DashboardCardViewModels;

public partial class MyNationsBenefitsCardViewModel : ViewModelBase, IDashboardCardViewModel
{
    private readonly ITestableLogger<MyNationsBenefitsCardViewModel> _logger;

    #region Observable Properties
    [ObservableProperty]
    private bool _isShowErrorState;

    /// <summary>
    /// Holds null until LoadExpenses assigns it, which happens only when the service returns at
    /// least one benefit.
    /// </summary>
    [ObservableProperty]
    private IList<ExpenseItemModel> _expenses = null!;

    /// <summary>
    /// Set to the first item after sorting, so the OTC item is selected whenever one exists.
    /// </summary>
    [ObservableProperty]
    private ExpenseItemModel _selectedExpense = null!;
    #endregion

    private readonly INationsService _nationsBalanceService;

    public MyNationsBenefitsCardViewModel(
        ICommunicationService communicationService, 
        INavigationService navigationService,
        ITestableLogger<MyNationsBenefitsCardViewModel> logger,
        IFamilyService familyService,
        IAnalyticsService analyticsService,
        INationsService nationsBalanceService)
        : base(communicationService, logger, navigationService, familyService, analyticsService)
    {
        _nationsBalanceService = nationsBalanceService;
        _logger = logger;
        // Puts the card in its loading state until InitializeAsync completes.
        IsLoading = true;
    }

    public override async Task<bool> InitializeAsync()
    {
        try
        {
            IsLoading = true;

            // Must finish before LoadExpenses, which reads Family?.GroupNumber for each item's
            // information content.
            await FetchFamilyAsync(false);

            await LoadExpenses();

            return true;
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, ex.Message);
            return false;
        }
        finally
        {
            IsLoading = false;
        }
    }

    private async Task LoadExpenses()
    {
        var benefits = await _nationsBalanceService.GetNationsBalanceAsync();

        // A null or empty response sets the error state and leaves Expenses and SelectedExpense as
        // they were.
        if (benefits is null || !benefits.Any())
        {
            IsShowErrorState = true;
            return;
        }

        var items = new List<ExpenseItemModel>();
        foreach (var benefit in benefits)
        {
            // Benefits with a blank type are skipped; if all are blank, the list ends up empty
            // without the error state being set.
            if (string.IsNullOrWhiteSpace(benefit.BenefitType))
            {
                continue;
            }

            // Only the first benefit of each expense type creates an item, so its title, expiry
            // and information text win over later duplicates.
            var existing = items.FirstOrDefault(e => e.ExpenseType == benefit.ExpenseTypeForBenefitType);
            if (existing is not null)
            {
                // Duplicates add to the existing balances only for grocery: deposits of 50 and 25
                // with spending of 10 and 5 give a total of 75 and used of 15, while a second OTC
                // benefit is dropped.
                if (benefit.ExpenseTypeForBenefitType == ExpenseType.Grocery)
                {
                    existing.TotalBalance += Convert.ToDouble(benefit.DepositAmount);
                    existing.UsedBalance += Convert.ToDouble(benefit.AmountSpent);
                }
                continue;
            }

            // Expiry defaults to one year from now when the date is blank or when
            // DateTime.TryParse, which uses the current culture, cannot read it.
            var expiresOn = DateTime.Now.AddYears(1);
            if (!string.IsNullOrWhiteSpace(benefit.ExpirationDate) &&
                DateTime.TryParse(benefit.ExpirationDate, out var parsedExpire))
            {
                expiresOn = parsedExpire;
            }

            items.Add(new ExpenseItemModel
            {
                ExpenseType = benefit.ExpenseTypeForBenefitType,
                ExpiresOn = expiresOn,
                Title = benefit.TitleForBenefitType,
                TotalBalance = Convert.ToDouble(benefit.DepositAmount),
                UsedBalance = Convert.ToDouble(benefit.AmountSpent),
                ExpenseInformationHeader = benefit.QuestionForBenefitType,
                ExpenseInformationContent = benefit.AnswerForBenefitType(Family?.GroupNumber),
                ShowNationsBenefitLink = benefit.ShouldShowNationsBenefitNote
            });
        }

        // OrderBy is stable, so types other than OTC, grocery and dental share rank 4 and keep the
        // order in which they were first seen.
        Expenses = items
            .OrderBy(e => e.ExpenseType switch
            {
                ExpenseType.OTC => 1,
                ExpenseType.Grocery => 2,
                ExpenseType.Dental => 3,
                _ => 4
            })
            .ToList();
        // When the list is empty, FirstOrDefault assigns null here.
        SelectedExpense = Expenses.FirstOrDefault()!;

        Logger.LogInformation($"Loaded {Expenses.Count} Nations expense items");
    }
}
