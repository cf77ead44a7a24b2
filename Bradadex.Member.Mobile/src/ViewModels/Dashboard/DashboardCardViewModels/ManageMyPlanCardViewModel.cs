/*
 * Builds a dashboard card whose list of plan-management links depends on the `PlanType` string and
 * on flags of the fetched `Family`. `InitializeAsync` loads base state and family data together,
 * then fills `MenuItems` by switching on `PlanType`. Each item is bound to a generated relay
 * command that logs an analytics event picked by `PlanType` and navigates to a shell route.
 * `PlanType` and `ShowMyFormularySection` must be set before `InitializeAsync`, because the list
 * is built once from their values and is not rebuilt when they change afterwards.
 */
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Models.Dashboard;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
namespace Bradadex.Member.Mobile.ViewModels.Dashboard.DashboardCardViewModels;

public partial class ManageMyPlanCardViewModel : ViewModelBase, IDashboardCardViewModel
{
    /// <summary>
    /// Read only to fetch the feature flag that gates the formulary link.
    /// </summary>
    private readonly IConfigService _configService;

    /// <summary>
    /// Menu building matches this value case-sensitively, while the deductibles and benefits
    /// commands compare "Medical" and "Dental" ignoring case. A null value falls into every
    /// switch's default branch.
    /// </summary>
    [ObservableProperty]
    private string? _planType;

    [ObservableProperty]
    private ObservableCollection<ManageMyPlanMenuItem> _menuItems;

    [ObservableProperty]
    private bool _hasCVSEnhancementsEnabled;

    /// <summary>
    /// Not assigned in this class. It is read only when the pharmacy menu is built, so it must be
    /// set before initialization.
    /// </summary>
    [ObservableProperty]
    private bool _showMyFormularySection;

    public ManageMyPlanCardViewModel(
        ICommunicationService communicationService,
        INavigationService navigationService,
        IFamilyService familyService,
        ITestableLogger<ManageMyPlanCardViewModel> logger,
        IAnalyticsService analyticsService,
        IConfigService configService) : base(
            communicationService,
            logger,
            navigationService,
            familyService,
            analyticsService)
    {
        _configService = configService;
        // Starts as an empty collection so `InitializeMenuItems` can call `Clear` and `Add`
        // without a null check.
        _menuItems = [];
    }

    /// <summary>
    /// Has a public setter and is not assigned here. `GoToPaymentsAsync` tolerates it being null.
    /// </summary>
    public IAsyncRelayCommand PaymentsCommand { get; set; }

    public override async Task<bool> InitializeAsync()
    {
        IsLoading = true;
        // Both tasks start before either is awaited, so they run concurrently. If either faults,
        // `WhenAll` rethrows, `IsLoading` stays true and no menu is built.
        Task[] initTasks = [base.InitializeAsync(), FetchFamilyAsync(false)];
        await Task.WhenAll(initTasks);
        // Must run after the family fetch, because the menu builders read `Family` flags.
        InitializeMenuItems();
        IsLoading = false;
        return true;
    }

    [RelayCommand]
    private async Task GoToClaimsAsync()
    {
        // "Vision" keeps this all-types filter and logs nothing. The default branch also keeps it
        // but logs the home event.
        var claimType = ClaimsConstants.ClaimTypeFilter.AllTypes;
        switch (PlanType)
        {
            case "Medical":
                claimType = ClaimsConstants.ClaimTypeFilter.Medical;
                LogAnalyticsEvent(
                     "Medical (Mobile) - Click - Manage My Plan Claims Link",
                     "core_medical_manage-my-plan_claims",
                     null!);
                break;
            case "Pharmacy":
                claimType = ClaimsConstants.ClaimTypeFilter.Pharmacy;
                LogAnalyticsEvent(
                     "Pharmacy (Mobile) - Click - Manage My Plan Claims Link",
                     "core_pharmacy_manage-my-plan_claims",
                     null!);
                break;
            case "Dental":
                claimType = ClaimsConstants.ClaimTypeFilter.Dental;
                LogAnalyticsEvent(
                     "Dental (Mobile) - Click - Manage My Plan Claims Link",
                     "core_dental_manage-my-plan_claims",
                     null!);
                break;
            case "Vision":
                break;
            default:
                LogAnalyticsEvent(
                    "Home (Mobile) - Click - Manage My Plan Claims Link",
                    "core_home_manage-my-plan_claims",
                    null!);
                break;
        }

        // The filter covers the last 90 days: the start is now minus 90 days, and both ends are
        // formatted by `ToShortDateString` in the current culture.
        await GoToAsync("ClaimsPage", new ShellNavigationQueryParameters {
            { "ClaimsFilterOptions", new ClaimsFilterOptions
            {
                ClaimTypeFilter = claimType,
                ClaimsDateStartFilter = DateTime.Now.AddDays(-90).ToShortDateString(),
                ClaimsDateEndFilter = DateTime.Now.ToShortDateString(),
                DateOfServiceFilter = ClaimsConstants.DateOfServiceFilter.Past90Days,
            } }
        });
    }

    [RelayCommand]
    private Task GoToPaymentsAsync()
    {
        // Only a null or unrecognised plan type logs the home payments event. The four named types
        // skip logging.
        switch (PlanType)
        {
            case "Medical":
            case "Pharmacy":
            case "Dental":
            case "Vision":
                break;
            default:
                LogAnalyticsEvent(
                    "Home (Mobile) - Click - Manage My Plan Payments Link",
                    "core_home_manage-my-plan_payments",
                    null!);
                break;
        }

        // When no payments command has been assigned, a completed task is returned, so the tap
        // does nothing.
        return PaymentsCommand?.ExecuteAsync(null) ?? Task.CompletedTask;
    }

    [RelayCommand]
    private async Task GoToDeductibleAndLimitsAsync()
    {
        // Logging is limited to the medical plan, but navigation below happens for every plan
        // type.
        if (String.Equals(PlanType, "Medical", StringComparison.OrdinalIgnoreCase))
        {
            LogAnalyticsEvent(
                 "Medical (Mobile) - Click - Manage My Plan Deductibles and Limits Link",
                 "core_medical_manage-my-plan_deductibles-and-limits",
                null!);
        }

        await GoToAsync("DeductibleAndLimitsPage");
    }

    [RelayCommand]
    private async Task GoToBenefitsAndCoverageAsync()
    {
        if (String.Equals(PlanType, "Medical", StringComparison.OrdinalIgnoreCase))
        {
            LogAnalyticsEvent(
                "Medical (Mobile) - Click - Manage My Plan Medical Benefits and Coverage Link",
                "core_medical_manage-my-plan_medical-benefits-and-coverage",
                null!);
            // `PlanType` is non-null here because the comparison matched, so the value is passed
            // with its original casing, for example "medical".
            await GoToAsync("BenefitsAndCoveragePage",
                new ShellNavigationQueryParameters { { "BenefitsNavigatedFrom", PlanType ?? "Medical" } });
        }

        if (String.Equals(PlanType, "Dental", StringComparison.OrdinalIgnoreCase))
        {
            LogAnalyticsEvent(
                 "Dental (Mobile) - Click - Manage My Plan Dental Benefits and Coverage Link",
                 "core_dental_manage-my-plan_dental-benefits-and-coverage",
                null!);
            await GoToAsync("BenefitsAndCoveragePage",
                new ShellNavigationQueryParameters { { "BenefitsNavigatedFrom", PlanType ?? "Dental" } });
        }

        // Unlike the branches above, this match is exact and case-sensitive. Any plan type that
        // matches none of the three checks triggers no navigation. Because the checks are mutually
        // exclusive, at most one navigation occurs.
        if(PlanType == "Pharmacy")
        {
            var parameters = new ShellNavigationQueryParameters
            {
                { "BenefitsNavigatedFrom", PlanType ?? "Pharmacy" }
            };

            LogAnalyticsEvent(
                "Pharmacy (Mobile) - Click - Manage My Plan Pharmacy Benefits and Coverage Link",
                "core_pharmacy_manage-my-plan_pharmacy-benefits-and-coverage",
                null!);

           await GoToAsync("BenefitsAndCoveragePage", parameters);
        }
    }

    [RelayCommand]
    private async Task GoToMyFormularyAsync()
    {
        LogAnalyticsEvent(
              "Pharmacy (Mobile) - Click - Manage My Plan My Formulary Link",
              "core_pharmacy_myformulary-button",
             null!);
        // Navigates regardless of plan type. The link is only added for pharmacy plans with both
        // formulary conditions true.
        await GoToAsync("MyFormularyPage");
    }

    private void InitializeMenuItems()
    {
        // Re-read on every initialization, so a flag change takes effect the next time the card
        // loads.
        HasCVSEnhancementsEnabled = _configService.GetFeatureValue("CVSEnhancements");
        // Clearing first keeps repeated initializations from duplicating entries.
        MenuItems.Clear();

        // Exact string matches. "Vision", null and any other value get the default items.
        switch (PlanType)
        {
            case "Medical":
                SetMedicalPlanMenuItems();
                break;
            case "Pharmacy":
                SetPharmacyPlanMenuItems();
                break;
            case "Dental":
                SetDentalPlanMenuItems();
                break;
            default:
                SetDefaultMenuItems();
                break;
        }
    }

    /// <summary>
    /// The medical menu has two or three items: deductibles and limits appears only when `Family`
    /// is non-null and reports an active or termed medical plan.
    /// </summary>
    private void SetMedicalPlanMenuItems()
    {
        MenuItems.Add(new ManageMyPlanMenuItem
        {
            Title = new LocalizedString("Claims_Title"),
            Command = GoToClaimsCommand,
            AutomationId = "btn_MedicalView_ManageMyPlanCard_Claims"
        });
        // A null `Family` counts as false, so the deductibles link is omitted.
        if (Family?.HasActiveOrTermedMedicalPlan ?? false)
        {
            MenuItems.Add(new ManageMyPlanMenuItem
            {
                Title = new LocalizedString("Deductibles_And_Limits_Title_Text"),
                Command = GoToDeductibleAndLimitsCommand,
                AutomationId = "btn_MedicalView_ManageMyPlanCard_DeductiblesAndLimits"
            });
        }

        MenuItems.Add(new ManageMyPlanMenuItem
        {
            Title = new LocalizedString("BenefitsAndCoverage_Medical_Title"),
            Command = GoToBenefitsAndCoverageCommand,
            AutomationId = "btn_MedicalView_ManageMyPlanCard_BenefitsAndCoverage"
        });
    }

    /// <summary>
    /// Pharmacy items carry no `AutomationId`, unlike the other plan menus.
    /// </summary>
    private void SetPharmacyPlanMenuItems()
    {
        MenuItems.Add(new ManageMyPlanMenuItem
        {
            Title = new LocalizedString("Pharmacy_Claims_Title"),
            Command = GoToClaimsCommand
        });
        MenuItems.Add(new ManageMyPlanMenuItem
        {
            Title = new LocalizedString("Pharmacy_BenefitsAndCoverage_Title"),
            Command = GoToBenefitsAndCoverageCommand
        });

        // Both the config flag and the externally set `ShowMyFormularySection` must be true to add
        // the formulary link.
        if(HasCVSEnhancementsEnabled && ShowMyFormularySection)
        {
            MenuItems.Add(new ManageMyPlanMenuItem
            {
                Title = new LocalizedString("Pharmacy_MyFormulary_Title"),
                Command = GoToMyFormularyCommand
            });
        }
    }

    private void SetDentalPlanMenuItems()
    {
        MenuItems.Add(new ManageMyPlanMenuItem
        {
            Title = new LocalizedString("Dental_Claims_Title_Text"),
            Command = GoToClaimsCommand,
            AutomationId = "btn_DentalView_ManageMyPlanCard_Claims"
        });
        MenuItems.Add(new ManageMyPlanMenuItem
        {
            Title = new LocalizedString("Dental_BenefitsAndCoverage_Title"),
            Command = GoToBenefitsAndCoverageCommand,
            AutomationId = "btn_DentalView_ManageMyPlanCard_BenefitsAndCoverage"
        });
    }

    /// <summary>
    /// This menu can end up empty: with a non-null `Family` where `CanManagePayments` is false and
    /// `IsFutureEffectiveCHPHOH` is true, no items are added.
    /// </summary>
    private void SetDefaultMenuItems()
    {
        if (Family?.CanManagePayments ?? false)
        {
            MenuItems.Add(new ManageMyPlanMenuItem
            {
                Title = new LocalizedString("PaymentCenter_Title"),
                Command = GoToPaymentsCommand,
                AutomationId = "btn_HomeView_ManageMyPlanCard_Payments"
            });
        }

        // A null `Family` yields false, and the negation makes it true, so claims still appears
        // when no family was loaded.
        if (!(Family?.IsFutureEffectiveCHPHOH ?? false))
        {
            MenuItems.Add(new ManageMyPlanMenuItem
            {
                Title = new LocalizedString("Claims_Title"),
                Command = GoToClaimsCommand,
                AutomationId = "btn_HomeView_ManageMyPlanCard_Claims"
            });
        }
    }
}
