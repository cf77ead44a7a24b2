/*
 * A view model for choosing a new primary care provider. It holds a full provider list, a filtered
 * copy for display, and the search options the user edits. The search overlay and the
 * sort-and-filter page both update SearchOptions, and every applied change rebuilds the displayed
 * list from the full list in SortAndFilterPrimaryCareProviders. Opening and closing the search
 * overlay works by sending PCPSearchViewMessage through the messenger rather than by touching a
 * view. Most commands also log an analytics event before doing their work.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using Bradadex.Member.Mobile.Messages;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Models.Observables;
using Bradadex.Member.Mobile.Services;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace Bradadex.Member.Mobile.ViewModels
{
    using Views = Bradadex.Member.Mobile.Views.PrimaryCareProvider;

    public partial class SelectPCPViewModel : ViewModelBase
    {
        /// <summary>
        /// Used to read and save whether the change-of-provider disclaimer has been dismissed.
        /// </summary>
        private readonly ISessionService _sessionService;
        private readonly IMessengerWrapper _messenger;
        /// <summary>
        /// Each flag becomes true once a non-empty change to its field has been logged, so the
        /// change event fires at most once per field each time the search overlay opens; ShowSearch
        /// clears all three.
        /// </summary>
        private bool _isFirstTimeCityChange = false;
        private bool _isFirstTimeCountyChange = false;
        private bool _isFirstTimeZipCodeChange = false;

        /// <summary>
        /// Mirrors SearchOptions.ZipCode as of the last applied search, so it does not follow edits
        /// made in the overlay until Search runs.
        /// </summary>
        [ObservableProperty]
        private string _zipCode;

        [ObservableProperty]
        private string _mileRadius;

        [ObservableProperty]
        private int _filterCount;

        [ObservableProperty]
        private int _badgeCount;

        [ObservableProperty]
        private bool _showDisclaimer;

        [ObservableProperty]
        private ObservableCollection<string> _states;

        /// <summary>
        /// The single options object that the overlay and the sort-and-filter results both write
        /// into. The constructor and LoadStates assume it is not null.
        /// </summary>
        [ObservableProperty]
        private PCPSearchModel _searchOptions;

        /// <summary>
        /// HasPrimaryCareProviders is notified only when this collection is replaced, not when
        /// items change in place. Every update here builds a new collection, which keeps that
        /// notification correct.
        /// </summary>
        [ObservableProperty]
        [NotifyPropertyChangedFor(nameof(HasPrimaryCareProviders))]
        private ObservableCollection<PrimaryCareProviderModel> _primaryCareProviders = new();

        /// <summary>
        /// The unfiltered source list. Every filter pass starts again from it, so filters never
        /// stack across searches.
        /// </summary>
        private List<PrimaryCareProviderModel> _allPrimaryCareProviders = new();

        public bool HasPrimaryCareProviders => PrimaryCareProviders.Count > 0;

        /// <summary>
        /// The first entry, ZipCode, is the default search mode that the constructor picks with
        /// First().
        /// </summary>
        [ObservableProperty]
        private ObservableCollection<EnumModel<PCPSearchByOption>> _searchByOptions = new()
        {
            new()
            {
                Value = PCPSearchByOption.ZipCode,
                Description = new LocalizedString("PrimaryCareProvider_ZipCode")
            },
            new()
            {
                Value = PCPSearchByOption.City,
                Description = new LocalizedString("PrimaryCareProvider_City")
            },
            new()
            {
                Value = PCPSearchByOption.County,
                Description = new LocalizedString("PrimaryCareProvider_County")
            }
        };

        [ObservableProperty]
        private ObservableCollection<MileRadiusComboBoxModel> _mileRadiusOptions = new()
        {
            new()
            {
                // Values are kept as strings and parsed with double.TryParse when filtering, so
                // "25" becomes a 25-mile limit.
                Value = 25.ToString()
            },
            new()
            {
                Value = 50.ToString()
            },
            new()
            {
                Value = 75.ToString()
            },
            new()
            {
                Value = 100.ToString()
            }
        };

        public SelectPCPViewModel(
            ICommunicationService communicationService,
            ITestableLogger<SelectPCPViewModel> logger,
            INavigationService navigationService,
            IAnalyticsService analyticsService,
            ISessionService sessionService,
            IMessengerWrapper messenger)
            : base(communicationService, logger, navigationService, analyticsService: analyticsService)
        {
            _sessionService = sessionService;
            _messenger = messenger;

            // This sets the backing field directly, since no change notification is needed during
            // construction.
            _showDisclaimer = !sessionService.HasDismissedChangePCPDisclaimer;
            // SearchOptions must exist before LoadStates runs, because LoadStates writes
            // SearchOptions.State.
            SearchOptions = new PCPSearchModel()
            {
                SearchByOption = SearchByOptions.First(),
                County = string.Empty,
                City = string.Empty,
                State = "CA",
                ZipCode = string.Empty,
                MileRadius = MileRadiusOptions.First()
            };
            // Seeds the displayed mirrors from the defaults. With the first radius option,
            // MileRadius starts as "25".
            ZipCode = SearchOptions.ZipCode;
            MileRadius = SearchOptions.MileRadius?.Value;
            FilterCount = 1;
            BadgeCount = 45;

            // Fills both the full list and the displayed list unfiltered. The default zip code and
            // radius are not applied until the first search.
            LoadPrimaryCareProviders();
            LoadStates();
        }

        /// <summary>
        /// Hides the disclaimer now and records the dismissal in the session, so later instances
        /// start with ShowDisclaimer false.
        /// </summary>
        [RelayCommand]
        private void DismissDisclaimer()
        {
            LogAnalyticsEvent("ChangePCP (Mobile) - Click - Select New PCP Disclaimer Close",
                "core_change-pcp_select-new-pcp-disclaimer-close");
            ShowDisclaimer = false;
            _sessionService.HasDismissedChangePCPDisclaimer = true;
        }

        [RelayCommand]
        private async Task Details(PrimaryCareProviderModel primaryCareProvider)
        {
            LogAnalyticsEvent("ChangePCP (Mobile) - Click - Select New PCP Provider Card Detail",
                "core_change-pcp_select-new-pcp-provider-card-detail");

            // Passes the tapped provider object under the "PrimaryCareProvider" key for the
            // details page to read.
            await GoToAsync(nameof(Views.ProviderDetailsPage), new ShellNavigationQueryParameters
            {
                { "PrimaryCareProvider", primaryCareProvider }
            });
        }

        [RelayCommand]
        private void CallOffice(PrimaryCareProviderModel primaryCareProvider)
        {
            LogAnalyticsEvent("ChangePCP (Mobile) - Click - Select New PCP Provider Card Call Office",
                "core_change-pcp_select-new-pcp-provider-call-office");
            var phoneNumber = primaryCareProvider?.PhoneNumber;
            // A null provider or a missing phone number makes the command log the event and do
            // nothing more.
            if (!string.IsNullOrEmpty(phoneNumber))
            {
                CommunicationService.MakePhoneCall(phoneNumber);
            }
        }

        [RelayCommand]
        private async Task Select()
        {
            LogAnalyticsEvent("ChangePCP (Mobile) - Click - Select New PCP Provider Card Select",
                "core_change-pcp_select-new-pcp-provider-select");

            await GoToAsync(nameof(Views.SelectNewPCPPage));
        }

        /// <summary>
        /// Filter and RefineFilter log different events but open the same page.
        /// </summary>
        [RelayCommand]
        private async Task Filter()
        {
            LogAnalyticsEvent("ChangePCP (Mobile) - Click - Select New PCP Sort and Filter Button",
                "core_change-pcp_select-new-pcp-sort-and-filter-button");

            await GoToSortAndFilterAsync();
        }

        [RelayCommand]
        private async Task RefineFilter()
        {
            LogAnalyticsEvent("ChangePCP (Mobile) - Click - Select New PCP Refine Filters Button",
                "core_change-pcp_select-new-pcp-refine-filters-button");

            await GoToSortAndFilterAsync();
        }

        /// <summary>
        /// OnEditSearchOptions and OnRefineDistance differ only in the event they log; both reopen
        /// the overlay with the change-logging flags reset.
        /// </summary>
        [RelayCommand]
        private void OnEditSearchOptions()
        {
            LogAnalyticsEvent("ChangePCP (Mobile) - Click - Select New PCP Edit Distance Icon",
                "core_change-pcp_select-new-pcp-edit-distance-icon");
            ShowSearch();
        }

        [RelayCommand]
        private void OnRefineDistance()
        {
            LogAnalyticsEvent("ChangePCP (Mobile) - Click - Select New PCP Refine Distance Button",
                "core_change-pcp_select-new-pcp-refine-distance-button");
            ShowSearch();
        }

        /// <summary>
        /// The three dropdown handlers log only when focus is gained. The zip code, city and county
        /// focus handlers log on both gain and loss.
        /// </summary>
        [RelayCommand]
        private void OnSearchByDropDownFocusChanged(bool isFocused)
        {
            if (isFocused)
            {
                LogAnalyticsEvent("ChangePCP (Mobile) - Click - Select New PCP Search Search By Dropdown",
                    "core_change-pcp_select-new-pcp-search-search-by-dropdown");
            }
        }

        [RelayCommand]
        private void OnMileRadiusDropDownFocusChanged(bool isFocused)
        {
            if (isFocused)
            {
                LogAnalyticsEvent("ChangePCP (Mobile) - Click - Select New PCP Search Mile Radius Dropdown",
                    "core_change-pcp_select-new-pcp-search-mile-radius-dropdown");
            }
        }

        [RelayCommand]
        private void OnStateDropDownFocusChanged(bool isFocused)
        {
            if (isFocused)
            {
                LogAnalyticsEvent("ChangePCP (Mobile) - Click - Select New PCP Search State Dropdown",
                    "core_change-pcp_select-new-pcp-search-state-dropdown");
            }
        }

        [RelayCommand]
        private void OnZipCodeFocusChanged(bool isFocused)
        {
            LogAnalyticsEvent("ChangePCP (Mobile) - Click - Select New PCP Search Zip Code Text Field",
                "core_change-pcp_select-new-pcp-search-zip-code-text-field");
        }

        [RelayCommand]
        private void OnZipCodeTextChanged()
        {
            // Logs only the first non-empty value. Clearing the field and typing again in the same
            // overlay session does not log again.
            if (!_isFirstTimeZipCodeChange &&
                !string.IsNullOrEmpty(SearchOptions.ZipCode))
            {
                _isFirstTimeZipCodeChange = true;
                LogAnalyticsEvent("ChangePCP (Mobile) - Change - Select New PCP Search Zip Code Text Field",
                    "core_change-pcp_select-new-pcp-search-zip-code-text-field-change");
            }
        }

        [RelayCommand]
        private void OnCityFocusChanged(bool isFocused)
        {
            LogAnalyticsEvent("ChangePCP (Mobile) - Click - Select New PCP Search City Text Field",
                "core_change-pcp_select-new-pcp-search-city-text-field");
        }

        [RelayCommand]
        private void OnCityTextChanged()
        {
            if (!_isFirstTimeCityChange &&
                !string.IsNullOrEmpty(SearchOptions.City))
            {
                _isFirstTimeCityChange = true;
                LogAnalyticsEvent("ChangePCP (Mobile) - Change - Select New PCP Search City Text Field",
                    "core_change-pcp_select-new-pcp-search-city-text-field-change");
            }
        }

        [RelayCommand]
        private void OnCountyFocusChanged(bool isFocused)
        {
            LogAnalyticsEvent("ChangePCP (Mobile) - Click - Select New PCP Search County Text Field",
                "core_change-pcp_select-new-pcp-search-county-text-field");
        }

        [RelayCommand]
        private void OnCountyTextChanged()
        {
            if (!_isFirstTimeCountyChange &&
                !string.IsNullOrEmpty(SearchOptions.County))
            {
                _isFirstTimeCountyChange = true;
                LogAnalyticsEvent("ChangePCP (Mobile) - Change - Select New PCP Search County Text Field",
                    "core_change-pcp_select-new-pcp-search-county-text-field-change");
            }
        }

        /// <summary>
        /// Applies the filters before hiding the overlay, so the list is already updated when the
        /// overlay closes.
        /// </summary>
        [RelayCommand]
        private void OnSearch()
        {
            LogAnalyticsEvent("ChangePCP (Mobile) - Click - Select New PCP Search Search Button",
                "core_change-pcp_select-new-pcp-search-search-button");
            SortAndFilterPrimaryCareProviders();
            HideSearch();
        }

        /// <summary>
        /// Only hides the overlay. The list, ZipCode and MileRadius keep the results of the last
        /// applied search.
        /// </summary>
        [RelayCommand]
        private void OnCancelSearch()
        {
            LogAnalyticsEvent("ChangePCP (Mobile) - Click - Select New PCP Search Cancel Button",
                "core_change-pcp_select-new-pcp-search-cancel-button");
            HideSearch();
        }

        /// <summary>
        /// Tapping the overlay background behaves like Cancel but logs nothing.
        /// </summary>
        [RelayCommand]
        private void OnOverlay()
        {
            HideSearch();
        }

        /// <summary>
        /// Opens the sort and filter page with the languages the providers speak.
        /// </summary>
        private Task GoToSortAndFilterAsync() =>
            GoToAsync(nameof(Views.PCPSortAndFilterPage), new ShellNavigationQueryParameters
            {
                { nameof(PCPSortAndFilterViewModel.LanguageOptions), _allPrimaryCareProviders.SelectMany(provider => provider.Languages ?? []).Distinct().ToList() }
            });

        /// <summary>
        /// The sort and filter page hands back the chosen name, language and gender when applied.
        /// </summary>
        public override void ApplyQueryAttributes(IDictionary<string, object> query)
        {
            // The presence of the Gender key is what marks the query as results from the
            // sort-and-filter page. When it is present, the name and language keys must also be
            // present, or the indexer throws. Gender must also be boxed as a GenderType for the
            // cast to succeed.
            base.ApplyQueryAttributes(query);
            if (query.TryGetValue(nameof(PCPSearchModel.Gender), out var gender))
            {
                // An `as string` cast turns a missing or non-string value into null, and the
                // filter then ignores that criterion.
                SearchOptions.ProviderFirstName = query[nameof(PCPSearchModel.ProviderFirstName)] as string;
                SearchOptions.ProviderLastName = query[nameof(PCPSearchModel.ProviderLastName)] as string;
                SearchOptions.Language = query[nameof(PCPSearchModel.Language)] as string;
                SearchOptions.Gender = (GenderType)gender;
                SortAndFilterPrimaryCareProviders();
            }
        }

        protected override void LogPageViewAnalyticsEvent()
        {
            LogAnalyticsEvent("ChangePCP (Mobile) - View - Select New PCP Page",
                "core_change-pcp_select-new-pcp-view");
        }

        protected override void LogBackButtonAnalyticsEvent()
        {
            LogAnalyticsEvent("ChangePCP (Mobile) - Click - Select New PCP Back Arrow Button",
                "core_change-pcp_select-new-pcp-back-arrow-button");
        }

        /// <summary>
        /// Replaces both lists. The displayed collection is a new copy, so later filtering never
        /// changes _allPrimaryCareProviders.
        /// </summary>
        private void LoadPrimaryCareProviders()
        {
            _allPrimaryCareProviders = new()
            {
                new PrimaryCareProviderModel()
                {
                    Name = "Dr. Sample Provider",
                    Specialty = "MD. A.A.",
                    Specialization = "Family Practice",
                    Address = "100 Example Street",
                    City = "Hollywood",
                    State = "CA",
                    ZipCode = "78923",
                    PhoneNumber = "5550100100",
                    IsNewPatientAllowed = true,
                    Languages = ["Arabic"],
                    Distance = 25,
                    MedicalNotes = "Primary Care and Pediatrics",
                    HospitalName = "Lakeside Community Hospital",
                    Gender = "Male"
                },
                new PrimaryCareProviderModel()
                {
                    Name = "Dr. Sample Provider",
                    Specialty = "MD. A.A.",
                    Specialization = "Family Practice",
                    Address = "100 Example Street",
                    City = "Hollywood",
                    State = "CA",
                    ZipCode = "78923",
                    PhoneNumber = "5550100100",
                    IsNewPatientAllowed = true,
                    Languages = ["English", "Arabic", "Spanish", "French", "Italian", "Mandarin"],
                    Distance = 25,
                    MedicalNotes = "Primary Care and Pediatrics",
                    HospitalName = "Lakeside Community Hospital",
                    Gender = "Male"
                },
                new PrimaryCareProviderModel()
                {
                    Name = "Dr. Sample Provider",
                    Specialty = "MD. A.A.",
                    Specialization = "Family Practice",
                    Address = "100 Example Street",
                    City = "Hollywood",
                    State = "CA",
                    ZipCode = "78923",
                    PhoneNumber = "5550100100",
                    IsNewPatientAllowed = true,
                    Distance = 25,
                    MedicalNotes = "Primary Care and Pediatrics",
                    HospitalName = "Lakeside Community Hospital",
                    Gender = "Male"
                },
                new PrimaryCareProviderModel()
                {
                    Name = "Dr. Sample Provider",
                    Specialty = "MD. A.A.",
                    Specialization = "Family Practice",
                    Address = "100 Example Street",
                    City = "Hollywood",
                    State = "CA",
                    ZipCode = "78923",
                    PhoneNumber = "5550100100",
                    Distance = 25,
                    MedicalNotes = "Primary Care and Pediatrics",
                    HospitalName = "Lakeside Community Hospital",
                    Gender = "Male"
                }
            };
            // No filters are applied here, so all providers are shown until a search or
            // sort-and-filter result arrives.
            PrimaryCareProviders = new ObservableCollection<PrimaryCareProviderModel>(_allPrimaryCareProviders);
        }

        private void LoadStates()
        {
            States = new ObservableCollection<string>
            {
                "CA"
            };

            // Sets the default state to the first in the list, overwriting the value the
            // constructor set.
            SearchOptions.State = States.First();
        }

        /// <summary>
        /// Resets the change-logging flags before opening, so each overlay session can log one
        /// change per field.
        /// </summary>
        private void ShowSearch()
        {
            _isFirstTimeZipCodeChange = false;
            _isFirstTimeCityChange = false;
            _isFirstTimeCountyChange = false;
            _messenger.Send(new PCPSearchViewMessage(isModallyOpen: true));
        }

        /// <summary>
        /// Sends the same message type as ShowSearch, with isModallyOpen false.
        /// </summary>
        private void HideSearch()
        {
            _messenger.Send(new PCPSearchViewMessage(isModallyOpen: false));
        }

        /// <summary>
        /// Builds the displayed list from the full list in a fixed order: a location filter chosen
        /// by search mode, then the mile radius, then name, language and gender. Each step only
        /// narrows the result. The query runs once, at ToList, using the SearchOptions values at
        /// that moment.
        /// </summary>
        private void SortAndFilterPrimaryCareProviders()
        {
            // Copies the applied values into the mirrored properties, so the page shows what was
            // actually searched.
            ZipCode = SearchOptions.ZipCode;
            MileRadius = SearchOptions.MileRadius?.Value;

            // AsQueryable over an in-memory list runs the Where lambdas as ordinary code, so
            // string comparison overloads such as OrdinalIgnoreCase work here.
            var filteredProviders = _allPrimaryCareProviders.AsQueryable();

            // Apply filters based on SearchOptions
            switch (SearchOptions.SearchByOption?.Value)
            {
                // Zip matching is an exact, case-insensitive match on the whole string. A blank
                // zip code leaves location unfiltered, and a null search mode skips every location
                // filter.
                case PCPSearchByOption.ZipCode:
                    if (!string.IsNullOrWhiteSpace(SearchOptions.ZipCode))
                    {
                        filteredProviders = filteredProviders.Where(provider =>
                            provider.ZipCode != null && provider.ZipCode.Equals(SearchOptions.ZipCode, StringComparison.OrdinalIgnoreCase));
                    }
                    break;
                // County search also applies the state filter; a city typed earlier under City
                // search does not narrow a County search.
                case PCPSearchByOption.County:
                    // A blank county still allows the state filter below, so a search for county
                    // "" in state "CA" keeps every CA provider.
                    if (!string.IsNullOrWhiteSpace(SearchOptions.County))
                    {
                        filteredProviders = filteredProviders.Where(provider =>
                            provider.County != null && provider.County.Equals(SearchOptions.County, StringComparison.OrdinalIgnoreCase));
                    }

                    if (!string.IsNullOrWhiteSpace(SearchOptions.State))
                    {
                        filteredProviders = filteredProviders.Where(provider =>
                            provider.State != null && provider.State.Equals(SearchOptions.State, StringComparison.OrdinalIgnoreCase));
                    }
                    break;
                // City mode filters on state and city together through the helper. A county typed
                // earlier is ignored in this mode.
                case PCPSearchByOption.City:
                    filteredProviders = ApplyStateCityFilter(filteredProviders);
                    break;
            }

            // Apply MileRadius filter
            if (double.TryParse(SearchOptions.MileRadius?.Value, out var mileRadius))
            {
                // Keeps only providers with a known distance at or under the limit. With radius
                // "25", a provider at 25 stays and one with no Distance is dropped. An unparsable
                // or null radius skips this step.
                filteredProviders = filteredProviders.Where(provider =>
                    provider.Distance.HasValue && provider.Distance.Value <= mileRadius);
            }

            // Apply the sort and filter page's name, language and gender
            foreach (var name in new[] { SearchOptions.ProviderFirstName, SearchOptions.ProviderLastName }.Where(name => !string.IsNullOrWhiteSpace(name)))
            {
                // Each non-blank name is its own filter, so both first and last name must appear
                // somewhere in Name, ignoring case. The foreach variable is fresh on each pass, so
                // each lambda keeps its own name.
                filteredProviders = filteredProviders.Where(provider =>
                    provider.Name != null && provider.Name.Contains(name, StringComparison.OrdinalIgnoreCase));
            }
            // Language matching uses the default string equality, so "arabic" does not match
            // "Arabic". Providers with null Languages are removed whenever a language is chosen.
            if (!string.IsNullOrWhiteSpace(SearchOptions.Language))
            {
                filteredProviders = filteredProviders.Where(provider =>
                    provider.Languages != null && provider.Languages.Contains(SearchOptions.Language));
            }
            // Compares the provider's Gender string with the enum member's name, so the match
            // depends on the two spellings being the same. NoPreferences skips this filter.
            if (SearchOptions.Gender != GenderType.NoPreferences)
            {
                filteredProviders = filteredProviders.Where(provider =>
                    provider.Gender == SearchOptions.Gender.ToString());
            }

            // Replacing the collection here raises HasPrimaryCareProviders, which turns false when
            // nothing matches.
            PrimaryCareProviders = new ObservableCollection<PrimaryCareProviderModel>(filteredProviders.ToList());
        }

        // Helper method to apply the state and city filter logic
        private IQueryable<PrimaryCareProviderModel> ApplyStateCityFilter(IQueryable<PrimaryCareProviderModel> filteredProviders)
        {
            // Both checks are optional and independent. State "CA" with a blank city keeps every
            // CA provider, and a blank state with city "Hollywood" matches that city in any state,
            // ignoring case.
            if (!string.IsNullOrWhiteSpace(SearchOptions.State))
            {
                filteredProviders = filteredProviders.Where(provider =>
                    provider.State != null && provider.State.Equals(SearchOptions.State, StringComparison.OrdinalIgnoreCase));
            }
            if (!string.IsNullOrWhiteSpace(SearchOptions.City))
            {
                filteredProviders = filteredProviders.Where(provider =>
                    provider.City != null && provider.City.Equals(SearchOptions.City, StringComparison.OrdinalIgnoreCase));
            }
            return filteredProviders;
        }
    }
}
