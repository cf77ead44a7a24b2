/*
 * Backs a dashboard card that lists medication history entries and turns taps on the card into
 * analytics events and shell navigation. The constructor marks the card as loading.
 * InitializeAsync fills Medications synchronously, then awaits the base initialization, and clears
 * the loading flag whatever the outcome. Each command records an analytics event first. Apart from
 * the expander command, each then navigates only when it receives a non-null medication. The
 * claim-details command picks its destination page from a feature flag read through the config
 * service.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;

namespace Bradadex.Member.Mobile.ViewModels.Dashboard.DashboardCardViewModels;

public partial class MyMedicationCardViewModel : ViewModelBase, IDashboardCardViewModel
{
    /// <summary>
    /// Typed logger that InitializeAsync uses to record any exception raised while the card loads.
    /// </summary>
    private readonly ITestableLogger<MyMedicationCardViewModel> _logger;
    private readonly IConfigService _configService;

    #region Observable Properties
    /// <summary>
    /// The toolkit generates a public IsShowErrorState property with change notification from this
    /// field.
    /// </summary>
    [ObservableProperty]
    private bool _isShowErrorState;

    /// <summary>
    /// Starts as an empty collection so bindings see no items rather than null before
    /// InitializeAsync runs; FetchMedicationHistory replaces the whole collection instead of adding
    /// to it.
    /// </summary>
    [ObservableProperty]
    private ObservableCollection<MedicationHistoryModel> _medications = [];
    #endregion

    public MyMedicationCardViewModel(
        ICommunicationService communicationService,
        INavigationService navigationService,
        ITestableLogger<MyMedicationCardViewModel> logger,
        IAnalyticsService analyticsService,
        IConfigService configService)
        : base(communicationService, logger, navigationService, null, analyticsService)
    {
        _logger = logger;
        _configService = configService;
        // Set here so the card shows its loading state from creation until InitializeAsync
        // finishes.
        IsLoading = true;
    }

    #region Commands

    [RelayCommand]
    private Task OnViewMoreMedications()
    {
        // The event is recorded before navigation starts, so it is logged even if GoToAsync later
        // fails.
        LogAnalyticsEvent("Pharmacy (Mobile) - Click - View More Medications Button", "core_pharmacy_view-more-medications-button");
        return GoToAsync("MyMedicationHistoryPage");
    }

    [RelayCommand]
    private async Task OnClaimDetails(MedicationHistoryModel medication)
    {
        LogAnalyticsEvent("Pharmacy (Mobile) - Click - Claim Details Button", "core_pharmacy_claim-details-button");
        // The analytics event above is logged even when the medication is null; only the
        // navigation is skipped.
        if (medication is null)
        {
            return;
        }

        // With the flag on, the claim detail page is opened; the medication itself is not passed
        // along, only checked for null above.
        if (_configService.GetFeatureValue("CVSEnhancements"))
        {
            ClaimSummary? claim = null;
            await GoToAsync($"{"ClaimDetailPage"}", new ShellNavigationQueryParameters
            {
                { "ClaimDetailSelectedClaim", claim ?? new object() }
            });
        }
        else
        {
            // Otherwise the claims list opens filtered to pharmacy claims over the past 90 days:
            // the start is now minus 90 days and the end is now, both formatted with
            // ToShortDateString, so their text follows the current culture.
            await GoToAsync("ClaimsPage", new ShellNavigationQueryParameters
            {
                {"ClaimsFilterOptions",
                new ClaimsFilterOptions{ClaimTypeFilter = ClaimsConstants.ClaimTypeFilter.Pharmacy,
                    ClaimsDateStartFilter = DateTime.Now.AddDays(-90).ToShortDateString(),
                    ClaimsDateEndFilter = DateTime.Now.ToShortDateString(),
                    DateOfServiceFilter = ClaimsConstants.DateOfServiceFilter.Past90Days}}
            });
        }
    }

    [RelayCommand]
    private async Task OnRefillViaCVS(MedicationHistoryModel medication)
    {
        LogAnalyticsEvent("Pharmacy (Mobile) - Click - Refill via CVS Button", "core_pharmacy_refillviacvs-button");
        // Same guard as the claim command: the event is logged, but nothing is opened for a null
        // medication.
        if (medication is null)
        {
            return;
        }
        // The web view page learns what to show only from this page-type value; no medication data
        // goes with it.
        var shellParams = new ShellNavigationQueryParameters
            {
                { "BaseWebViewPageType", BaseWebViewViewModel.BaseWebViewPageType.RefillCVS }
            };
        await GoToAsync("BaseWebViewPage", shellParams);
    }

    [RelayCommand]
    private void OnMedicationExpanderChanged(MedicationHistoryModel medication)
    {
        if (medication is null)
        {
            return;
        }
        else
        {
            // Chooses between the open and close event by the medication's IsExpanded value as
            // read when the command runs.
            if (medication.IsExpanded)
            {
                LogAnalyticsEvent("Pharmacy (Mobile) - Click - My Medication Accordion Open Button", "core_pharmacy_my-medication-plus-button");
            }
            else
            {
                LogAnalyticsEvent("Pharmacy (Mobile) - Click - My Medication Accordion Close Button", "core_pharmacy_my-medication-minus-button");
            }
        }
    }

    #endregion

    /// <summary>
    /// Returns true when loading and base initialization succeed, and false after logging any
    /// exception; IsLoading is reset in finally so a failure never leaves the card stuck loading.
    /// </summary>
    public override async Task<bool> InitializeAsync()
    {
        try
        {
            IsLoading = true;
            // Runs before the base initialization, so Medications is already filled when
            // base.InitializeAsync is awaited.
            FetchMedicationHistory();

            await base.InitializeAsync();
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

    private void FetchMedicationHistory()
    {
        // Builds five entries whose LastFilledDate values are relative to now (one day ahead, then
        // one, two, six and six days back), then keeps only the first three by list order, not by
        // date.
        var medications = new List<MedicationHistoryModel>
        {
            new()
            {
                LastFilledDate = DateTime.Now.AddDays(1),
                RefillsRemaining = 2,
                Tablets = 30,
                TabletType = new LocalizedString("Pharmacy_MyMedicationHistory_Generic"),
                Name = "Escitalopram Oxalate (10MG)",
                PharmacyAddress = "76202 South Main St New York, NY",
                PharmacyName = "CVS Pharmacy",
                PharmacyPhone = "(718)-000-0000",
                PrescriberName = "Dr. Garcia",
                PrescriberPhone = "919-000-0000"
            },
            new()
            {
                LastFilledDate = DateTime.Now.AddDays(-1),
                RefillsRemaining = 2,
                Tablets = 30,
                TabletType = new LocalizedString("Pharmacy_MyMedicationHistory_Generic"),
                Name = "Atorvastatin (20MG)",
                PharmacyAddress = "76202 South Main St New York, NY",
                PharmacyName = "CVS Pharmacy",
                PharmacyPhone = "(718)-000-0000",
                PrescriberName = "Dr. Garcia",
                PrescriberPhone = "919-000-0000"
            },
            new()
            {
                LastFilledDate = DateTime.Now.AddDays(-2),
                RefillsRemaining = 0,
                Tablets = 30,
                TabletType = new LocalizedString("Pharmacy_MyMedicationHistory_Generic"),
                Name = "Metformin (500MG)",
                PharmacyAddress = "76202 South Main St New York, NY",
                PharmacyName = "CVS Pharmacy",
                PharmacyPhone = "(718)-000-0000",
                PrescriberName = "Dr. Garcia",
                PrescriberPhone = "919-000-0000"
            },
            new()
            {
                LastFilledDate = DateTime.Now.AddDays(-6),
                RefillsRemaining = 1,
                Tablets = 30,
                TabletType = new LocalizedString("Pharmacy_MyMedicationHistory_Generic"),
                Name = "Zoloft (25MG)",
                PharmacyAddress = "76202 South Main St New York, NY",
                PharmacyName = "CVS Pharmacy",
                PharmacyPhone = "(718)-000-0000",
                PrescriberName = "Dr. Garcia",
                PrescriberPhone = "919-000-0000"
            },
            new()
            {
                LastFilledDate = DateTime.Now.AddDays(-6),
                RefillsRemaining = 0,
                Tablets = 30,
                TabletType = new LocalizedString("Pharmacy_MyMedicationHistory_Generic"),
                Name = "Adderall XR (10MG)",
                PharmacyAddress = "76202 South Main St New York, NY",
                PharmacyName = "CVS Pharmacy",
                PharmacyPhone = "(718)-000-0000",
                PrescriberName = "Dr. Garcia",
                PrescriberPhone = "919-000-0000"
            }
        };
        // Only the first 3 medications
        Medications = new ObservableCollection<MedicationHistoryModel>(medications.Take(3));
    }
}
