/*
 * Collects and validates the purchase date and item cost for a reimbursement request. The
 * constructor builds both validatable fields and their rules. InitializeAsync then fills them from
 * ReimbursementRequest, and UpdateReimbursementValues writes them back. Text-change, focus and
 * calendar commands revalidate, refresh the summary box error and recompute the over-limit
 * warning. OnContinue navigates to UploadReceiptPage only when both fields pass. The warning
 * compares the cost with the remaining limit for the purchase date's year.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bradadex.Member.Mobile.Controls;
using Bradadex.Member.Mobile.Helpers;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Dialogs;

namespace Bradadex.Member.Mobile.ViewModels;

public partial class DateAndCostViewModel : WellBeingViewModelBase
{
    private readonly IDialogService _dialogService;
    /// <summary>
    /// Each flag makes its field's change analytics event log at most once per view model instance,
    /// and only once the field holds a non-empty value.
    /// </summary>
    private bool _isFirstTimePurchaseDateChange;
    private bool _isFirstTimeCostAmountChange;

    [ObservableProperty]
    private DateTime _purchaseDate;

    /// <summary>
    /// Set to three years before today. It bounds the date picker and decides whether
    /// SetCalendarDate keeps the typed date.
    /// </summary>
    [ObservableProperty]
    private DateTime _minPurchaseDateLimit;

    [ObservableProperty]
    private LocalizedString _boxErrorMessage = LocalizedString.Empty;

    [ObservableProperty]
    private LocalizedString _boxWarningMessage = LocalizedString.Empty;

    [ObservableProperty]
    private ValidatableObject<string> _costAmountText = new();

    [ObservableProperty]
    private ValidatableObject<string> _purchaseDateText = new();

    /// <summary>
    /// Maps a failed rule type to the summary box message. IsNotNullOrEmptyRule has no entry, so a
    /// failure of that rule alone leaves the box empty.
    /// </summary>
    private readonly Dictionary<Type, LocalizedString> SummaryBoxError = new()
    {
        {typeof(IsDateValidRule<string>), new("WellBeing_Reimbursement_DateCost_PurchaseDate_InvalidError_Box")},
        {typeof(IsDateNotInFutureRule<string>), new("WellBeing_Reimbursement_DateCost_PurchaseDate_Future_Box")},
        {typeof(IsDateNotOlderThanRule<string>), new("WellBeing_Reimbursement_DateCost_PurchaseDateNote")},
    };

    public DateAndCostViewModel(ICommunicationService communicationService, ITestableLogger<DateAndCostViewModel> logger, INavigationService navigationService,
        IAnalyticsService analyticsService, IDialogService dialogService, ILocalizationManager localizationManager)
        : base(communicationService, logger, navigationService, analyticsService, dialogService, localizationManager)
    {
        _dialogService = dialogService;
        // Replaces both ValidatableObject instances and attaches their rules, so this must run
        // before InitializeAsync assigns values to them.
        UpdateValidationObjects();
    }

    [RelayCommand]
    private async Task OnContinue()
    {
        LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - Date and Cost Continue", "core_well-being-reimbursements_date-and-cost-continue-click");

        // Both results are computed before the check, so each field runs its validation and shows
        // its errors rather than stopping at the first failure.
        var purchaseDateValid =  ValidatePurchaseDate();
        var costAmountValid = CostAmountText.Validate();

        if (!purchaseDateValid || !costAmountValid)
            return;

        await GoToAsync("UploadReceiptPage");
    }

    [RelayCommand]
    private async Task OnOpenCalendar()
    {
        LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - Date of Purchase Date Picker Click", "core_well-being-reimbursements_date-of-purchase-date-picker-click");

        SetCalendarDate();

        var selectedDate = await _dialogService.DisplayDatePickerAsync(PurchaseDate, MinPurchaseDateLimit);

        // A null picker result keeps the current PurchaseDate, which SetCalendarDate has just set.
        PurchaseDate = selectedDate ?? PurchaseDate;
        PurchaseDateText.Value = PurchaseDate.ToString("MM/dd/yyyy");

        if (!string.IsNullOrEmpty(PurchaseDateText.Value))
            ValidatePurchaseDate();
    }

    [RelayCommand]
    private void OnPurchaseDateTextChanged()
    {
        // Changes raised before IsInitialized is set are ignored, so they log no analytics and run
        // no validation.
        if (!IsInitialized)
            return;

        if (!_isFirstTimePurchaseDateChange && !string.IsNullOrEmpty(PurchaseDateText.Value))
        {
            _isFirstTimePurchaseDateChange = true;
            LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Change - Date of Purchase Field", "core_well-being-reimbursements_date-of-purchase-field-change");
        }

        // Uses the default Validate overload. ValidatePurchaseDate instead passes
        // RuleType.OnAction and also sets the box error.
        if (!string.IsNullOrEmpty(PurchaseDateText.Value))
            PurchaseDateText.Validate();

        UpdateWarning();
        // The box error is cleared while typing. It is set again on blur, on Continue or after
        // picking a date, all through ValidatePurchaseDate.
        BoxErrorMessage = LocalizedString.Empty;
    }

    [RelayCommand]
    private void OnCostAmountTextChanged()
    {
        if (!IsInitialized)
            return;

        if (!_isFirstTimeCostAmountChange && !string.IsNullOrEmpty(CostAmountText.Value))
        {
            _isFirstTimeCostAmountChange = true;
            LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Change - Item Cost Field", "core_well-being-reimbursements_item-cost-field-change");
        }

        if (!string.IsNullOrEmpty(CostAmountText.Value))
        {
            // The value is reassigned before validating, so the rules and the warning see the
            // truncated text.
            CostAmountText.Value = NumberHelper.TruncateToTwoDecimals(CostAmountText.Value);
            CostAmountText.Validate();
            // An emptied field skips this block, so the previous warning stays until another
            // update.
            UpdateWarning();
        }
    }

    [RelayCommand]
    private void PurchaseDateFocus(bool isFocused)
    {
        if (isFocused)
        {
            LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - Date of Purchase Field Click", "core_well-being-reimbursements_date-of-purchase-field-click");
        }
        else
        {
            // On blur a non-empty date gets the full validation, including the summary box
            // message.
            if (!string.IsNullOrEmpty(PurchaseDateText.Value))
                ValidatePurchaseDate();
        }
    }

    [RelayCommand]
    private void OnCostAmountFocus(bool isFocused)
    {
        if (isFocused)
        {
            LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - Item Cost Field Click", "core_well-being-reimbursements_item-cost-field-click");
        }
    }

    protected override void LogPageViewAnalyticsEvent()
    {
        LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - View - Date and Cost Page", "core_well-being-reimbursements_date-and-cost-view");
    }

    protected override void LogBackButtonAnalyticsEvent()
    {
        LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - Date and Cost Back", "core_well-being-reimbursements_date-and-cost-back-click");
    }

    protected override void LogCloseButtonAnalyticsEvent()
    {
        LogAnalyticsEvent("Well-Being Reimbursements (Mobile) - Click - Date and Cost Close", "core_well-being-reimbursements_date-and-cost-close-click");
    }

    public override async Task InitializeAsync()
    {
        // Saved request values overwrite the defaults from UpdateValidationObjects, including the
        // date preset to today.
        CostAmountText.Value = ReimbursementRequest.PurchaseAmount;
        PurchaseDateText.Value = ReimbursementRequest.PurchaseDate;

        if (!string.IsNullOrEmpty(PurchaseDateText.Value))
            ValidatePurchaseDate();

        // Only satisfies the async signature; nothing here is awaited.
        await Task.CompletedTask;

        IsLoading = false;
    }

    protected override void UpdateReimbursementValues()
    {
        ReimbursementRequest.PurchaseDate = PurchaseDateText.Value;
        ReimbursementRequest.PurchaseAmount = CostAmountText.Value;
    }

    private void SetCalendarDate()
    {
        var today = DateTime.Now.Date;

        if (DateTime.TryParse(PurchaseDateText.Value, out var date))
        {
            // The picker opens on the typed date only if it parses and lies within
            // MinPurchaseDateLimit and today. An unparseable or out-of-range value opens on today.
            if (date >= MinPurchaseDateLimit && date <= today)
            {
                PurchaseDate = date;
                return;
            }
        }
        PurchaseDate = today;
    }

    private void UpdateValidationObjects()
    {
        var today = DateTime.Now;
        PurchaseDate = today.Date;
        MinPurchaseDateLimit = DateTime.Now.Date.AddYears(-3);

        PurchaseDateText = new()
        {
            Value = PurchaseDate.ToString("MM/dd/yyyy")
        };
        PurchaseDateText.Validations.Add(new IsNotNullOrEmptyRule<string>
        {
            ValidationMessage = new("WellBeing_Reimbursement_DateCost_RequiredDateError"),
        });
        PurchaseDateText.Validations.Add(new IsDateValidRule<string>
        {
            ValidationMessage = new("WellBeing_Reimbursement_DateCost_PurchaseDate_InvalidError")
        });
        // MaxDate is fixed when the view model is built, not when validation runs.
        PurchaseDateText.Validations.Add(new IsDateNotInFutureRule<string>
        {
            MaxDate = DateTime.Now.Date,
            ValidationMessage = new("WellBeing_Reimbursement_DateCost_PurchaseDate_Future")
        });
        // A failure of this one-year rule maps to the PurchaseDateNote box message in
        // SummaryBoxError.
        PurchaseDateText.Validations.Add(new IsDateNotOlderThanRule<string>
        {
            MinDate = DateTime.Now.Date.AddYears(-1),
            ValidationMessage = new("WellBeing_Reimbursement_DateCost_PurchaseDateNote")
        });

        CostAmountText = new()
        {
            Value = string.Empty
        };
        // Both cost rules share the same message, so an empty and a non-positive amount read
        // alike.
        CostAmountText.Validations.Add(new IsNotNullOrEmptyRule<string>
        {
            ValidationMessage = new("WellBeing_Reimbursement_DateCost_RequiredCostError"),
        });
        CostAmountText.Validations.Add(new IsAmountGreaterThanZeroRule<string>
        {
            MinAmount = 1,
            ValidationMessage = new("WellBeing_Reimbursement_DateCost_RequiredCostError"),
        });
    }

    private bool ValidatePurchaseDate()
    {
        var isValid = PurchaseDateText.Validate(RuleType.OnAction);

        // A null result from GetFailedRuleTypes becomes an empty sequence. The first failed type
        // that has a box message wins, and with no match the box is cleared.
        var failedType = PurchaseDateText.GetFailedRuleTypes()?.Distinct() ?? [];
        var failedRuleType = failedType.FirstOrDefault(type => SummaryBoxError.ContainsKey(type));

        BoxErrorMessage = failedRuleType != null ? SummaryBoxError[failedRuleType] : LocalizedString.Empty;

        // The warning reads IsValid, so it is recomputed after validation has updated it.
        UpdateWarning();

        return isValid;
    }

    private void UpdateWarning()
    {
        BoxWarningMessage = LocalizedString.Empty;

        if (PurchaseDateText.IsValid && CostAmountText.IsValid)
        {
            // If parsing fails, costAmount stays 0 and can exceed no limit.
            double.TryParse(CostAmountText.Value, out double costAmount);

            var reimbursementLimit = GetReimbursementLimitForSelectedYear();

            // A null limit makes this lifted comparison false, so no warning appears. For example,
            // a cost of 250 against 200 remaining sets the warning, while 150 does not.
            if (costAmount > reimbursementLimit)
                BoxWarningMessage = new("WellBeing_Reimbursement_DateCost_RequestExceed_Credit_Warning");
        }
    }

    private double? GetReimbursementLimitForSelectedYear()
    {
        if (DateTime.TryParse(PurchaseDateText.Value, out var date))
        {
            // Compares EligibilityYear with the year number as a string and returns the first
            // match's remaining amount, or null when no year matches.
            return ReimbursementRequest.ReimbursementLimits.FirstOrDefault(limit => limit.EligibilityYear == date.Year.ToString())?.ReimbursementRemainingAmount;
        }

        return null;
    }
}
