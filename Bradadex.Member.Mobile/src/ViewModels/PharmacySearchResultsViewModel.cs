/*
 * Receives a zip code through Shell navigation, loads the family, fetches nearby pharmacies and
 * shows at most 50 of them as map pins ordered by distance from the geocoded zip code.
 * ApplyQueryAttributes has to set ZipCode before InitializeAsync runs, because GetPharmacies
 * leaves the list empty when ZipCode or Family is missing. Picking a pin on the map or in the list
 * goes through SelectPharmacy, which keeps one pin active and recenters the map. SavePharmacy then
 * sends the selected pin's Label as the primary pharmacy, broadcasts PrimaryPharmacyUpdatedMessage
 * and navigates back two levels, or shows an error snackbar if the update fails.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls.Maps;
using Microsoft.Maui.Devices.Sensors;
using Microsoft.Maui.Maps;
using Bradadex.Member.Mobile.Messages;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Member.Mobile.Services.Dialogs;

using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;

namespace Bradadex.Member.Mobile.ViewModels;

public partial class PharmacySearchResultsViewModel : ViewModelBase, IQueryAttributable, IDisposable
{
    #region Fields

    private ICvsService _cvsService;
    private IDialogService _dialogService;
    private IAppWindowService _appWindowService;
    private IGeocodingService _geocodingService;
    private ILocalizationManager _localizationManager;
    private IMessengerWrapper _messenger;

    /// <summary>
    /// Serves three roles: the fallback radius when a pin is selected before any span exists, the
    /// distance beyond which the map centers on the nearest pharmacy instead of the zip code, and
    /// the upper limit of the computed span.
    /// </summary>
    private const double MaxMapRadiusMiles = 15;

    #endregion

    #region Properties

    [ObservableProperty]
    private PharmacyMapPin? _selectedPharmacy = null;

    [ObservableProperty]
    private bool? _pharmaciesAvailable;

    /// <summary>
    /// The generated setter accepts null, which is why Dispose uses a null-conditional Clear.
    /// </summary>
    [AllowNull]
    [ObservableProperty]
    private ObservableCollection<PharmacyMapPin> _pharmacies;

    [ObservableProperty]
    private string? _zipCode;

    /// <summary>
    /// Null until the first span is computed; SelectPharmacy reuses its Radius so that selecting a
    /// pin keeps the current zoom.
    /// </summary>
    [ObservableProperty]
    private MapSpan? _centerPosition;

    /// <summary>
    /// Set when Save is pressed with nothing selected, and cleared by the next selection.
    /// </summary>
    [ObservableProperty]
    private bool _showErrorMessage;

    /// <summary>
    /// The zip code passed in by the pharmacy search page, under this property's name.
    /// </summary>
    public string? PharmacySearchResultsZipCode => ZipCode;

    #endregion

    #region Constructors

    public PharmacySearchResultsViewModel(
        IAnalyticsService analyticsService,
        INavigationService navigationService,
        ICommunicationService communicationService,
        IFamilyService familyService,
        ICvsService cvsService,
        IDialogService dialogService,
        IAppWindowService appWindowService,
        IGeocodingService geocodingService,
        ITestableLogger<PharmacySearchResultsViewModel> logger,
        ILocalizationManager localizationManager,
        IMessengerWrapper messenger) : base(communicationService, logger, navigationService, familyService, analyticsService)
    {
        _cvsService = cvsService;
        _dialogService = dialogService;
        _appWindowService = appWindowService;
        _geocodingService = geocodingService;
        _localizationManager = localizationManager;
        _messenger = messenger;
        // Starts empty so GetPharmacies can Clear it before any results exist.
        _pharmacies = [];
    }

    #endregion

    #region Public methods
    public override void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        object passedData;

        // A missing key leaves passedData null, and a non-string value becomes null through the
        // cast; either way GetPharmacies later returns with no results.
        query.TryGetValue("PharmacySearchResultsZipCode", out passedData);

        this.ZipCode = passedData as string;
    }
    public override void OnViewAppearing()
    {
        base.OnViewAppearing();

        // Cleared at the end of InitializeAsync, once the pharmacies and map span are ready.
        this.IsLoading = true;
    }
    public override async Task InitializeAsync()
    {
        await base.InitializeAsync();

        // The family must be loaded first, because GetPharmacies and SavePharmacy both return
        // early when Family is null.
        await this.FetchFamilyAsync(false); // initialize family
        await this.GetPharmacies();

        this.IsLoading = false;
    }
    #endregion

    #region Protected methods

    protected override void LogPageViewAnalyticsEvent()
    {
        this.LogAnalyticsEvent("DrugCost/PharmacySearch (Mobile) - View - Pharmacy Results Page",
            "core_drug-cost-and-pharmacy-search_pharmacy-results-page-view", null);
    }

    protected override void LogBackButtonAnalyticsEvent()
    {
        this.LogAnalyticsEvent("DrugCost/PharmacySearch (Mobile) - Click - Pharmacy Results Back Arrow Button",
            "core_drug-cost-and-pharmacy-search_pharmacy-results-back-arrow-button", null);
    }

    #endregion

    #region RelayCommands

    /// <summary>
    /// Map and list selection differ only in the analytics event they log.
    /// </summary>
    [RelayCommand]
    void MapPharmacySelected(PharmacyMapPin pharmacyPin)
    {
        this.LogAnalyticsEvent("DrugCost/PharmacySearch (Mobile) - Click - Pharmacy Results Pharmacy Pin",
            "core_drug-cost-and-pharmacy-search_pharmacy-results-pharmacy-pin", null);

        SelectPharmacy(pharmacyPin);
    }

    [RelayCommand]
    void ListPharmacySelected(PharmacyMapPin pharmacyPin)
    {
        this.LogAnalyticsEvent("DrugCost/PharmacySearch (Mobile) - Click - Pharmacy Results Pharmacy List",
            "core_drug-cost-and-pharmacy-search_pharmacy-results-pharmacy-list", null);

        SelectPharmacy(pharmacyPin);
    }

    [RelayCommand]
    async Task ContactCustomerCare() => await this.GoToAsync("ContactUsPage", null);

    [RelayCommand]
    async Task RefinePharmacySearch()
    {
        this.LogAnalyticsEvent("DrugCost/PharmacySearch (Mobile) - Click - Pharmacy Results Refine Pharmacy Search Button",
            "core_drug-cost-and-pharmacy-search_pharmacy-results-refine-pharmacy-search-button", null);

        await this.NavigationService.PopAsync(null);
    }

    [RelayCommand]
    async Task SavePharmacy()
    {
        // Without a selection the service is not called; the page shows its inline error instead.
        if (this.SelectedPharmacy == null)
        {
            this.ShowErrorMessage = true;
            return;
        }

        // With no family this returns silently, without logging the click.
        if (this.Family == null) return;

        this.LogAnalyticsEvent("DrugCost/PharmacySearch (Mobile) - Click - Select Pharmacy Button",
            "core_drug-cost-and-pharmacy-search_pharmacy-results-select-pharmacy-button", null);

        // Label holds the PharmacyId copied in GetPharmacies, or an empty string when that id was
        // null.
        bool successfulUpdate = await this._cvsService.SetPrimaryPharmacy(Family, this.SelectedPharmacy.Label);

        if (successfulUpdate)
        {
            this.LogAnalyticsEvent("DrugCost/PharmacySearch (Mobile) - View - Select Pharmacy Success Snackbar",
               "core_drug-cost-and-pharmacy-search_select-pharmacy-success-snackbar", null);

            // Passed to the destination two levels up so that it can react to the new primary
            // pharmacy and reset its drug search.
            ShellNavigationQueryParameters sqp = new ShellNavigationQueryParameters { { "SetPrimaryPharmacy", true }, { "ClearDrugSearch", true } };

            // Update the Pharmacy in Drug Search as well by notifying the PharmacyDetailsViewModel
            this._messenger.Send<PrimaryPharmacyUpdatedMessage>(new PrimaryPharmacyUpdatedMessage());

            await this.GoToAsync("../../", sqp);
        }
        else
        {
            await this.ShowSavePharmacyErrorSnackbarAsync();
        }
    }

    #endregion

    #region Private methods
    async Task ShowSavePharmacyErrorSnackbarAsync()
    {
        this.LogAnalyticsEvent("DrugCost/PharmacySearch (Mobile) - View - Select Pharmacy Error Snackbar",
            "core_drug-cost-and-pharmacy-search_select-pharmacy-error-snackbar", null);

        // The snackbar is shown through the foreground invoker; its two callbacks only log which
        // button was tapped.
        await _appWindowService.InvokeInForegroundAsync(async () =>
        {
            await _dialogService.DisplayCustomerServiceSnackBarAsync(
                this._localizationManager.GetValue("DrugCostPharmacySearch_SavePharmacyError_SnackMessage"),
                closedCallback,
                contactUsCallback,
                true);

            void closedCallback()
            {
                this.LogAnalyticsEvent("DrugCost/PharmacySearch (Mobile) - Click - Select Pharmacy Error Snackbar Close",
                    "core_drug-cost-and-pharmacy-search_select-pharmacy-error-snackbar-close", null);
            }

            void contactUsCallback()
            {
                this.LogAnalyticsEvent("DrugCost/PharmacySearch (Mobile) - Click - Select Pharmacy Error Snackbar Contact Us",
                    "core_drug-cost-and-pharmacy-search_select-pharmacy-error-snackbar-contact-us", null);
            }
        });
    }

    /// <summary>
    /// Deactivates the previous pin before activating the new one, so at most one pin is active;
    /// passing the already selected pin just switches it off and on again.
    /// </summary>
    void SelectPharmacy(PharmacyMapPin pharmacyPin)
    {
        // Make sure only one Pharmacy can be selected at a time in the list view     
        if (this.SelectedPharmacy != null)
        {
            this.SelectedPharmacy.IsActive = false;
        }
        this.ShowErrorMessage = false;
        this.SelectedPharmacy = pharmacyPin;
        this.SelectedPharmacy.IsActive = true;

        // Center the map on the pharmacy, keeping the current radius or falling back to 15 miles
        this.CenterPosition = MapSpan.FromCenterAndRadius(pharmacyPin.Location, radius: this.CenterPosition?.Radius ?? Distance.FromMiles(MaxMapRadiusMiles));
    }

    async Task GetPharmacies()
    {
        // Cleared before the early returns so that results from an earlier visit never remain when
        // the new search yields nothing.
        this.Pharmacies.Clear();

        // There is nothing we can do if we don't have this data.
        if (Family == null || string.IsNullOrWhiteSpace(ZipCode)) return;

        ICollection<CvsPharmacy>? pharmacies = await this._cvsService.FindPharmacies(Family, ZipCode);

        // If something happened (null) or there is zero Pharmacies we can't do really to convert to a map pin, so leave early.
        if (pharmacies == null || pharmacies.Count < 1) return;

        this.PharmaciesAvailable = true;

        var pharmacyMapPins = pharmacies.Select(x =>
        {
            double latitude;
            double longitude;
            // A failed parse leaves the value at 0, so a pharmacy with an unreadable coordinate
            // gets a pin at latitude or longitude 0.
            double.TryParse(x.Latitude, out latitude);
            double.TryParse(x.Longitude, out longitude);

            return new PharmacyMapPin
            {
                Label = x.PharmacyId ?? string.Empty,
                PharmacyName = x.Name,
                Street = x.Address,
                Address = x.CityStateZip,
                Type = PinType.Place,
                Location = new Location(latitude, longitude)
            };
        }).ToList();

        // Distances, ranking and the map span all depend on the geocoded zip code, which is
        // resolved in the next step.
        await this.InitializePharmacyDetails(pharmacyMapPins);
    }

    async Task InitializePharmacyDetails(IList<PharmacyMapPin> pharmacyMapPins)
    {
        if (string.IsNullOrWhiteSpace(ZipCode))
        {
            return;
        }

        // Distances are measured from the geocoded center of the zip code, not from the device's
        // location.
        this.Pharmacies.Clear();
        Location position = await this._geocodingService.GetPositionFromZipCodeAsync(ZipCode);
        Location centerPosition = new(position.Latitude, position.Longitude);

        foreach (PharmacyMapPin p in pharmacyMapPins)
        {
            Location location = new(p.Location.Latitude, p.Location.Longitude);
            p.Distance = Location.CalculateDistance(centerPosition, location, DistanceUnits.Miles);
        }

        Location prevLocation = new();
        var pharmacyList = new List<PharmacyMapPin>();

        // Pins are sorted by distance from the zip code, limited to 50 and numbered from 1.
        // prevLocation is set only for the first pin, so every later pin's
        // DistanceFromClosestPharmacy is measured from the nearest pharmacy. For example, pins 2,
        // 5 and 9 miles from the zip code get Index 1, 2 and 3, and pins 2 and 3 store their
        // distance to pin 1.
        foreach ((PharmacyMapPin p, int i) in pharmacyMapPins.OrderBy(pmp => pmp.Distance).Take(50).Select((pmp, i) => (pmp, i)))
        {
            p.Index = i + 1;

            if (i == 0)
            {
                prevLocation = new(p.Location.Latitude, p.Location.Longitude);
                pharmacyList.Add(p);
            }
            else
            {
                Location currentLocation = new(p.Location.Latitude, p.Location.Longitude);
                p.DistanceFromClosestPharmacy = Location.CalculateDistance(prevLocation, currentLocation, DistanceUnits.Miles);
                pharmacyList.Add(p);
            }
        }
        // The collection instance is replaced rather than filled item by item, so the view
        // receives a single property change.
        this.Pharmacies = new ObservableCollection<PharmacyMapPin>(pharmacyList);

        this.CalculateMapSpan(position);
    }

    /// <summary>
    /// First and Max need at least one pin; GetPharmacies returns before reaching this when the
    /// search finds nothing.
    /// </summary>
    void CalculateMapSpan(Location centerPosition)
    {
        var firstPharmacy = this.Pharmacies.First();

        double span;
        Location location = centerPosition;
        // By default the map centers on the zip code, and its extent is the farthest of the five
        // nearest pharmacies.
        double maxDistance = this.Pharmacies.Take(5).Max(x => x.Distance);

        // When even the nearest pharmacy is more than 15 miles away, the map centers on that
        // pharmacy and measures the spread of the five nearest from it. For example, if the
        // nearest is 30 miles away and the fifth is 4 miles from it, the span is 4.
        if (firstPharmacy.Distance > MaxMapRadiusMiles)
        {
            location = firstPharmacy.Location;
            maxDistance = this.Pharmacies.Take(5).Max(x => x.DistanceFromClosestPharmacy);
        }

        // Make sure there is padding when the span is less than 1 mile
        if(maxDistance < 1)
        {
            span = 1;
        }
        // Use the distance as the span when it is within 15 miles
        else if( maxDistance <= MaxMapRadiusMiles)
        {
            span = maxDistance;
        }
        // Limit the span to a max of 15 miles
        else
        {
            span = MaxMapRadiusMiles;
        }

        // Add padding to make sure pharmacies are not on the edge
        this.CenterPosition = MapSpan.FromCenterAndRadius(location, Distance.FromMiles(span + (span * 0.2)));
    }

    public void Dispose()
    {
        // Only empties the list; the services and other state are left as they are.
        this.Pharmacies?.Clear();
    }

    #endregion
}
