/*
 * Backs the medication history screen. It builds a list of medication entries in code, narrows it
 * by the family member's MPI, fill year and prescriber, sorts it, and exposes the result as an
 * observable collection for binding. InitializeAsync rebuilds the full list, loads the family and
 * creates default sort and filter options if none exist. It runs the filter on first load and
 * again after the Filter command has opened the filter page. ApplyQueryAttributes takes the edited
 * options back when navigation delivers them. The other commands log analytics events and navigate
 * to claims, claim detail or web view pages.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.Configuration;
using Microsoft.Maui.Controls;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.Services.Data.Abstractions;

namespace Bradadex.Member.Mobile.ViewModels;

public partial class MyMedicationHistoryViewModel : ViewModelBase
{
     /// <summary>
     /// Read only by OnClaimDetails, to choose between the claim detail page and the claims list.
     /// </summary>
     private readonly IConfigService configService;

    public MyMedicationHistoryViewModel(ICommunicationService communicationService,
                                        ITestableLogger<MyMedicationHistoryViewModel> logger,
                                        INavigationService navigationService,
                                        IAnalyticsService analyticsService,
                                        IFamilyService familyService,
                                        IConfigService configService) : base(communicationService, logger, navigationService, familyService, analyticsService)
    {
        this.configService = configService;
        // Starts empty rather than null, so bindings always have a collection. The empty count
        // also makes InitializeAsync run the first filter pass.
        _medicationHistories = [];
    }

    #region Observable Properties
    [ObservableProperty]
    private MedicationHistoryModel _medicationHistory;

    /// <summary>
    /// Null until ApplyQueryAttributes delivers options or InitializeAsync creates defaults.
    /// FilterMedications reads it, and Filter passes it to the filter page.
    /// </summary>
    [ObservableProperty]
    private MedicationFilterOptions? _medicationSortAndFilterOptions;

    /// <summary>
    /// Holds the filtered and sorted entries shown on screen. FilterMedications replaces the whole
    /// collection rather than editing it in place.
    /// </summary>
    [ObservableProperty]
    private ObservableCollection<MedicationHistoryModel> _medicationHistories;

    /// <summary>
    /// Full list built by GetDummyData. FilterMedications overwrites it with the narrowed result,
    /// so it holds only the filtered entries until it is rebuilt.
    /// </summary>
    private List<MedicationHistoryModel>? medicationDummyHistories;

    /// <summary>
    /// Set when Filter leaves for the filter page. It is cleared once the next InitializeAsync has
    /// re-filtered, so returns from other pages leave the list alone.
    /// </summary>
    private bool filterMedications;
    #endregion

    #region Commands

    [RelayCommand]
    private async Task Filter()
    {
        LogAnalyticsEvent("Pharmacy (Mobile) - Click - Medication History - Sort and Filter Button", "core_pharmacy_medication-history_sort-and-filter-button", null);
        
        // Set before navigating so that the InitializeAsync run on return applies the options the
        // user picked.
        filterMedications = true;
        // Falls back to a new options instance so the filter page always receives a value under
        // this key, even before InitializeAsync has created defaults.
        var routeParameters = new ShellNavigationQueryParameters
        {
            { nameof(MedicationFilterOptions), MedicationSortAndFilterOptions ?? new MedicationFilterOptions() }
        };

        // Navigate to the Medication-Filter page
        await GoToAsync("MedicationFilterPage", routeParameters);

    }

    [RelayCommand]
    private async Task OnClaimDetails(MedicationHistoryModel? medication)
    {
        // The event is logged even when no medication is passed, because logging comes before the
        // null check.
        LogAnalyticsEvent("Pharmacy (Mobile) - Click - Medication History - Claim Details Button", "core_pharmacy_medication-history_claim-details-button", null);

        if (medication is null) return;

        // A true feature value leads to the claim detail page; otherwise the claims list opens
        // with a preset filter.
        if (configService.GetFeatureValue("CVSEnhancements"))
        {
            ClaimSummary? claim = null;
            var routeParameters = new ShellNavigationQueryParameters
            {
                { "ClaimDetailSelectedClaim", claim ?? new object() }
            };
            await GoToAsync("ClaimDetailPage", routeParameters);
        }
        else
        {
            // Opens the claims list filtered to pharmacy claims from 90 days before now up to now.
            // Both dates are formatted with ToShortDateString, which uses the current culture's
            // short date pattern.
            await GoToAsync("ClaimsPage", new ShellNavigationQueryParameters
            {
                { nameof(ClaimsFilterOptions), new ClaimsFilterOptions { ClaimTypeFilter = ClaimsConstants.ClaimTypeFilter.Pharmacy, ClaimsDateStartFilter = DateTime.Now.AddDays(-90).ToShortDateString(), ClaimsDateEndFilter = DateTime.Now.ToShortDateString(), DateOfServiceFilter = ClaimsConstants.DateOfServiceFilter.Past90Days} }
            });
        }
    }

    [RelayCommand]
    private async Task OnRefillViaCVS(MedicationHistoryModel? medication)
    {
        LogAnalyticsEvent("Pharmacy (Mobile) - Click - Medication History - Refill via CVS Button", "core_pharmacy_medication-history_refillviacvs-button", null);

        if (medication is null) return;

        // The web view page receives only the page type RefillCVS as a parameter.
        var routeParameters = new ShellNavigationQueryParameters
        {
            { nameof(BaseWebViewViewModel.BaseWebViewPageType), BaseWebViewViewModel.BaseWebViewPageType.RefillCVS }
        };

        // Navigate to the Base-WebView page
        await GoToAsync("BaseWebViewPage", routeParameters);
    }

    /// <summary>
    /// Picks the open or close analytics event for an accordion row.
    /// </summary>
    [RelayCommand]
    private void MedicationHistoryExpandedChanged(MedicationHistoryModel? medication)
    {
        if (medication is null) return;

        // Reads IsExpanded as it stands when the command runs: true logs the open event, false
        // logs the close event.
        if (medication.IsExpanded)
        {
            LogAnalyticsEvent("Pharmacy (Mobile) - Click - Medication History - My Medication Accordion Open Button", "core_pharmacy_medication-history_my-medication-plus-button", null);
            return;
        }

        LogAnalyticsEvent("Pharmacy (Mobile) - Click - Medication History - My Medication Accordion Close Button", "core_pharmacy_medication-history_my-medication-minus-button", null);
    }
    #endregion

    #region Lifecycle
    /// <summary>
    /// Supplies this page's event names to the base class hooks.
    /// </summary>
    protected override void LogPageViewAnalyticsEvent()
    {
        LogAnalyticsEvent("Pharmacy (Mobile) - View - Medication History Page View", "core_pharmacy_medication_history_view", null);
    }

    protected override void LogBackButtonAnalyticsEvent()
    {
        LogAnalyticsEvent("Pharmacy (Mobile) - Click -  Medication History - Back Button", "core_pharmacy_medication-history_back-button", null);
    }

    public override void OnViewAppearing()
    {
        base.OnViewAppearing();

        // Raised when the page appears and cleared at the end of InitializeAsync, so the loading
        // state covers the data load.
        IsLoading = true;
    }

    public override async Task InitializeAsync()
    {
        // Rebuilds the full list first because the last FilterMedications run replaced it with a
        // narrowed copy. Without this, a second filter pass would only see the previous results.
        // For example, entries dropped by a prescriber filter could never come back.
        GetDummyData();

        // Loaded before the options are created so Family?.Mpi is available. If Family is null,
        // Mpi stays null and FilterMedications skips the MPI filter.
        await FetchFamilyAsync();
        // The ??= keeps options already set by ApplyQueryAttributes. The Prescribers list is taken
        // from the full, unfiltered list, giving two distinct names here. Priscriber starts as the
        // localized "all" text, which FilterMedications treats as no prescriber filter.
        MedicationSortAndFilterOptions ??= new MedicationFilterOptions()
        {
            Mpi = Family?.Mpi,
            SortOrder = MedicationSortOrder.NewestToOldest,
            Priscriber = new LocalizedString("Medication_History_Sort_By_Prescriber_All").Value,
            Prescribers = medicationDummyHistories.Select(m => m.PrescriberName).Distinct().ToList(),
        };

        // Filters after a return from the filter page, or when nothing is shown yet. For example,
        // on first load the collection is empty, so it runs even though the flag is false. If a
        // filter leaves no entries, the count stays at zero and the filter runs again on every
        // initialize.
        if (filterMedications || MedicationHistories.Count == 0)
        {
            FilterMedications();
            filterMedications = false;
        }

        IsLoading = false;
    }

    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        base.ApplyQueryAttributes(query);

        // TryGetValue leaves the out value null when the key is missing.
        query.TryGetValue(nameof(MedicationFilterOptions), out var medicationFilterOptions);

        // The type pattern rejects null and values of other types, so the current options stay in
        // place in those cases.
        if (medicationFilterOptions is MedicationFilterOptions filterOptions)
        {
            // Because InitializeAsync only assigns defaults when this property is null, options
            // received here are not replaced by them.
            MedicationSortAndFilterOptions = filterOptions;
        }
    }
    #endregion

    #region Data
    /// <summary>
    /// Builds 16 entries spread over four RegardingMpi values (6, 4, 4 and 2 entries) and two
    /// prescriber names. The call replaces whatever list was there before.
    /// </summary>
    private void GetDummyData()
    {
        medicationDummyHistories =
        [
            new MedicationHistoryModel
            {
                // Dates are computed from DateTime.Now on each call, so they move with the clock.
                // They run from two years back to two days ahead.
                LastFilledDate = DateTime.Now.AddDays(-2),
                RefillsRemaining = 2,
                Tablets = 30,
                TabletType = new LocalizedString("Pharmacy_MyMedicationHistory_Generic"),
                Name = "Escitalopram Oxalate (10MG)",
                PharmacyAddress = "76202 South Main St\nNew York, NY",
                PharmacyName = "CVS Pharmacy",
                RegardingMpi = "100268882",
                PharmacyPhone = "(718)-000-0000",
                PrescriberName = "Dr. Garcia",
                PrescriberPhone = "919-000-0000",
            },
            new MedicationHistoryModel
            {
                LastFilledDate = DateTime.Now.AddYears(-1),
                RefillsRemaining = 1,
                Tablets = 15,
                TabletType = new LocalizedString("Pharmacy_MyMedicationHistory_Generic"),
                Name = "Sertraline (50MG)",
                PharmacyAddress = "76202 South Main St\nNew York, NY",
                PharmacyName = "CVS Pharmacy",
                RegardingMpi = "100268883",
                PharmacyPhone = "(718)-000-0000",
                PrescriberName = "Dr. Test",
                PrescriberPhone = "919-000-0000",
            },
            new MedicationHistoryModel
            {
                LastFilledDate = DateTime.Now.AddYears(-2),
                RefillsRemaining = 0,
                Tablets = 20,
                TabletType = new LocalizedString("Pharmacy_MyMedicationHistory_Generic"),
                Name = "Fluoxetine (20MG)",
                PharmacyAddress = "76202 South Main St\nNew York, NY",
                PharmacyName = "CVS Pharmacy",
                RegardingMpi = "100268884",
                PharmacyPhone = "(718)-000-0000",
                PrescriberName = "Dr. Garcia",
                PrescriberPhone = "919-000-0000",
            },
            new MedicationHistoryModel
            {
                LastFilledDate = DateTime.Now,
                RefillsRemaining = 3,
                Tablets = 10,
                TabletType = new LocalizedString("Pharmacy_MyMedicationHistory_Generic"),
                Name = "Bupropion (150MG)",
                PharmacyAddress = "76202 South Main St\nNew York, NY",
                PharmacyName = "CVS Pharmacy",
                RegardingMpi = "100268885",
                PharmacyPhone = "(718)-000-0000",
                PrescriberName = "Dr. Test",
                PrescriberPhone = "919-000-0000",
            },
            new MedicationHistoryModel
            {
                LastFilledDate = DateTime.Now.AddYears(-1),
                RefillsRemaining = 2,
                Tablets = 25,
                TabletType = new LocalizedString("Pharmacy_MyMedicationHistory_Generic"),
                Name = "Venlafaxine (75MG)",
                PharmacyAddress = "76202 South Main St\nNew York, NY",
                PharmacyName = "CVS Pharmacy",
                RegardingMpi = "100268882",
                PharmacyPhone = "(718)-000-0000",
                PrescriberName = "Dr. Garcia",
                PrescriberPhone = "919-000-0000",
            },
            new MedicationHistoryModel
            {
                LastFilledDate = DateTime.Now.AddYears(-2),
                RefillsRemaining = 1,
                Tablets = 30,
                TabletType = new LocalizedString("Pharmacy_MyMedicationHistory_Generic"),
                Name = "Duloxetine (30MG)",
                PharmacyAddress = "76202 South Main St\nNew York, NY",
                PharmacyName = "CVS Pharmacy",
                RegardingMpi = "100268883",
                PharmacyPhone = "(718)-000-0000",
                PrescriberName = "Dr. Test",
                PrescriberPhone = "919-000-0000",
            },
            new MedicationHistoryModel
            {
                LastFilledDate = DateTime.Now,
                RefillsRemaining = 0,
                Tablets = 12,
                TabletType = new LocalizedString("Pharmacy_MyMedicationHistory_Generic"),
                Name = "Paroxetine (10MG)",
                PharmacyAddress = "76202 South Main St\nNew York, NY",
                PharmacyName = "CVS Pharmacy",
                RegardingMpi = "100268884",
                PharmacyPhone = "(718)-000-0000",
                PrescriberName = "Dr. Garcia",
                PrescriberPhone = "919-000-0000",
            },
            new MedicationHistoryModel
            {
                LastFilledDate = DateTime.Now.AddYears(-1),
                RefillsRemaining = 1,
                Tablets = 18,
                TabletType = new LocalizedString("Pharmacy_MyMedicationHistory_Generic"),
                Name = "Citalopram (20MG)",
                PharmacyAddress = "76202 South Main St\nNew York, NY",
                PharmacyName = "CVS Pharmacy",
                RegardingMpi = "100268885",
                PharmacyPhone = "(718)-000-0000",
                PrescriberName = "Dr. Test",
                PrescriberPhone = "919-000-0000",
            },
            new MedicationHistoryModel
            {
                LastFilledDate = DateTime.Now.AddYears(-2),
                RefillsRemaining = 2,
                Tablets = 22,
                TabletType = new LocalizedString("Pharmacy_MyMedicationHistory_Generic"),
                Name = "Mirtazapine (15MG)",
                PharmacyAddress = "76202 South Main St\nNew York, NY",
                PharmacyName = "CVS Pharmacy",
                RegardingMpi = "100268882",
                PharmacyPhone = "(718)-000-0000",
                PrescriberName = "Dr. Garcia",
                PrescriberPhone = "919-000-0000",
            },
            new MedicationHistoryModel
            {
                LastFilledDate = DateTime.Now,
                RefillsRemaining = 1,
                Tablets = 28,
                TabletType = new LocalizedString("Pharmacy_MyMedicationHistory_Generic"),
                Name = "Amitriptyline (25MG)",
                PharmacyAddress = "76202 South Main St\nNew York, NY",
                PharmacyName = "CVS Pharmacy",
                RegardingMpi = "100268883",
                PharmacyPhone = "(718)-000-0000",
                PrescriberName = "Dr. Garcia",
                PrescriberPhone = "919-000-0000",
            },
            new MedicationHistoryModel
            {
                LastFilledDate = DateTime.Now.AddYears(-1),
                RefillsRemaining = 2,
                Tablets = 20,
                TabletType = new LocalizedString("Pharmacy_MyMedicationHistory_Generic"),
                Name = "Nortriptyline (10MG)",
                PharmacyAddress = "76202 South Main St\nNew York, NY",
                PharmacyName = "CVS Pharmacy",
                RegardingMpi = "100268884",
                PharmacyPhone = "(718)-000-0000",
                PrescriberName = "Dr. Test",
                PrescriberPhone = "919-000-0000",
            },
            new MedicationHistoryModel
            {
                LastFilledDate = DateTime.Now.AddYears(-2),
                RefillsRemaining = 0,
                Tablets = 15,
                TabletType = new LocalizedString("Pharmacy_MyMedicationHistory_Generic"),
                Name = "Hydroxyzine (25MG)",
                PharmacyAddress = "76202 South Main St\nNew York, NY",
                PharmacyName = "CVS Pharmacy",
                RegardingMpi = "100268884",
                PharmacyPhone = "(718)-000-0000",
                PrescriberName = "Dr. Garcia",
                PrescriberPhone = "919-000-0000",
            },
            new MedicationHistoryModel
            {
                LastFilledDate = DateTime.Now,
                RefillsRemaining = 3,
                Tablets = 30,
                TabletType = new LocalizedString("Pharmacy_MyMedicationHistory_Generic"),
                Name = "Buspirone (10MG)",
                PharmacyAddress = "76202 South Main St\nNew York, NY",
                PharmacyName = "CVS Pharmacy",
                RegardingMpi = "100268882",
                PharmacyPhone = "(718)-000-0000",
                PrescriberName = "Dr. Test",
                PrescriberPhone = "919-000-0000",
            },
            new MedicationHistoryModel
            {
                LastFilledDate = DateTime.Now.AddDays(-2),
                RefillsRemaining = 3,
                Tablets = 30,
                TabletType = new LocalizedString("Pharmacy_MyMedicationHistory_Generic"),
                Name = "Hydroxyzine (10MG)",
                PharmacyAddress = "76202 South Main St\nNew York, NY",
                PharmacyName = "CVS Pharmacy",
                RegardingMpi = "100268882",
                PharmacyPhone = "(718)-000-0000",
                PrescriberName = "Dr. Test",
                PrescriberPhone = "919-000-0000",
            },
            new MedicationHistoryModel
            {
                LastFilledDate = DateTime.Now.AddDays(2),
                RefillsRemaining = 3,
                Tablets = 30,
                TabletType = new LocalizedString("Pharmacy_MyMedicationHistory_Generic"),
                Name = "Sertraline (10MG)",
                PharmacyAddress = "76202 South Main St\nNew York, NY",
                PharmacyName = "CVS Pharmacy",
                RegardingMpi = "100268882",
                PharmacyPhone = "(718)-000-0000",
                PrescriberName = "Dr. Test",
                PrescriberPhone = "919-000-0000",
            },
            new MedicationHistoryModel
            {
                LastFilledDate = DateTime.Now.AddYears(-1),
                RefillsRemaining = 1,
                Tablets = 24,
                TabletType = new LocalizedString("Pharmacy_MyMedicationHistory_Generic"),
                Name = "Clonazepam (0.5MG)",
                PharmacyAddress = "76202 South Main St\nNew York, NY",
                PharmacyName = "CVS Pharmacy",
                RegardingMpi = "100268883",
                PharmacyPhone = "(718)-000-0000",
                PrescriberName = "Dr. Garcia",
                PrescriberPhone = "919-000-0000",
            },
        ];

    }

    /// <summary>
    /// Applies the filters in a fixed order: MPI, fill year, then prescriber, then sort. Each step
    /// replaces medicationDummyHistories with a new list, and the result is published to
    /// MedicationHistories at the end.
    /// </summary>
    private void FilterMedications()
    {
        // Null only before GetDummyData has run at least once; in that case the shown collection
        // is left unchanged.
        if (medicationDummyHistories is not null)
        {
            // With no options, the full list is shown unfiltered and in the order it was built.
            if (MedicationSortAndFilterOptions is not null)
            {
                if (MedicationSortAndFilterOptions.Mpi is not null)
                {
                    // Comparison ignores case, and entries with a null RegardingMpi are dropped
                    // through the ?? false. For example, the MPI held by 6 of the 16 entries keeps
                    // just those 6.
                    medicationDummyHistories = medicationDummyHistories.Where(x => x.RegardingMpi?.Equals(MedicationSortAndFilterOptions.Mpi, StringComparison.OrdinalIgnoreCase) ?? false).ToList();
                }

                // Always applied when options exist, with no "all years" case. If SortYear is the
                // current year, entries dated one or two years back are dropped. Entries dated
                // within two days of now are kept unless that span crosses a year boundary.
                medicationDummyHistories = medicationDummyHistories.Where(x => x.LastFilledDate.Year == MedicationSortAndFilterOptions.SortYear).ToList();

                // Skipped when Priscriber is empty or matches the localized "all" text, ignoring
                // case; otherwise only that prescriber's entries remain.
                if (!string.IsNullOrEmpty(MedicationSortAndFilterOptions.Priscriber) && !MedicationSortAndFilterOptions.Priscriber.Equals(new LocalizedString("Medication_History_Sort_By_Prescriber_All").Value, StringComparison.OrdinalIgnoreCase))
                {
                    medicationDummyHistories = medicationDummyHistories.Where(x => x.PrescriberName?.Equals(MedicationSortAndFilterOptions.Priscriber, StringComparison.OrdinalIgnoreCase) ?? false).ToList();
                }

                // Default sorts by name A to Z, the same as an ascending name sort. A sort order
                // matching none of the four branches keeps the filtered list's existing order.
                if (MedicationSortAndFilterOptions.SortOrder == MedicationSortOrder.Default)
                {
                    medicationDummyHistories = medicationDummyHistories.OrderBy(x => x.Name).ToList();
                }
                else if (MedicationSortAndFilterOptions.SortOrder == MedicationSortOrder.Z_A)
                {
                    medicationDummyHistories = medicationDummyHistories.OrderByDescending(x => x.Name).ToList();
                }
                else if (MedicationSortAndFilterOptions.SortOrder == MedicationSortOrder.OldestToNewest)
                {
                    // Sorting on .Date ignores the time of day, and OrderBy is stable, so ties
                    // keep their list order. For example, the four entries dated DateTime.Now stay
                    // in the order they were built, even though each Now call differs by a few
                    // ticks.
                    medicationDummyHistories = medicationDummyHistories.OrderBy(x => x.LastFilledDate.Date).ToList();
                }
                else if (MedicationSortAndFilterOptions.SortOrder == MedicationSortOrder.NewestToOldest)
                {
                    medicationDummyHistories = medicationDummyHistories.OrderByDescending(x => x.LastFilledDate.Date).ToList();
                }
            }

            // Assigning a new collection goes through the generated property setter, which raises
            // the change notification so the bound list reloads.
            MedicationHistories = new ObservableCollection<MedicationHistoryModel>(medicationDummyHistories);

        }
    }
    #endregion
}
