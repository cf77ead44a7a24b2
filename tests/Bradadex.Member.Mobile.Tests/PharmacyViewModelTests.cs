/*
 * Drives the drug price search, pharmacy search and results, and medication filter view models
 * through their commands, using real FamilyService and CvsService instances that call the
 * fixture's backend over HTTP. Navigation is read from the recorded GoToAsync calls. LastRoute's
 * parameters are fed into the next page's ApplyQueryAttributes, chaining screens the way
 * navigation would. Jane's MPI has pharmacy coverage and a primary pharmacy; Sam's has neither,
 * and the negative tests depend on that. One test saves a new primary pharmacy and reads it back
 * through fresh services.
 */
using System.IdentityModel.Tokens.Jwt;
using System.Net.Http.Headers;
using AutoMapper;
using Bradadex.Member.Mobile.Mappers;
using Bradadex.Member.Mobile.Messages;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.Services.Dialogs;
using Bradadex.Member.Mobile.ViewModels;
using Bradadex.Member.Mobile.ViewModels.DrugCostPharmacySearch;
using Bradadex.Services.MemberPortalApi;
using Microsoft.Extensions.Logging.Abstractions;

namespace Bradadex.Member.Mobile.Tests;

/// <summary>
/// Drug cost, pharmacy search and medication filter view models on the real CvsService and
/// FamilyService against the backend stand-in. Navigation is recorded, not shown.
/// </summary>
public class PharmacyViewModelTests(DataBackendFixture backend) : IClassFixture<DataBackendFixture>
{
	private const string Jane = "100268882", Sam = "M200000002";
	private static readonly IMapper Mapper = new MapperConfiguration(cfg => cfg.AddMaps(typeof(FamilyProfile).Assembly)).CreateMapper();

	private readonly (INavigationService Service, InfrastructureServiceTests.Fake<INavigationService> Fake) _navigation = InfrastructureServiceTests.Fake<INavigationService>.Create();

	private MemberPortalClient Portal(string mpi)
	{
		// Each call builds its own HttpClient against the fixture's port, authorised by an
		// unsigned token whose patient claim selects the member.
		var http = new HttpClient { BaseAddress = new Uri($"http://127.0.0.1:{backend.Port}/memberportal/") };
		var token = new JwtSecurityTokenHandler().WriteToken(new JwtSecurityToken(claims: [new System.Security.Claims.Claim("patient", mpi)]));
		http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
		return new MemberPortalClient(http, NullLogger<MemberPortalClient>.Instance);
	}

	/// <summary>
	/// FamilyService receives the portal through a delegate, while CvsService gets an already built
	/// client. Both share the static mapper and send no analytics.
	/// </summary>
	private FamilyService Family(string mpi) => new(new DataServiceTests.NoAnalytics(), NullLogger<FamilyService>.Instance, new(() => Portal(mpi)), Mapper);
	private CvsService Cvs(string mpi) => new(new DataServiceTests.NoAnalytics(), new DateTimeWrapper(), NullLogger<ICvsService>.Instance, Mapper, Portal(mpi));
	private static ICommunicationService Communication => InfrastructureServiceTests.Fake<ICommunicationService>.Create().Service;
	/// <summary>
	/// Returns the recording implementation of any interface whose calls the test never inspects.
	/// </summary>
	private static T Fake<T>() where T : class => InfrastructureServiceTests.Fake<T>.Create().Service;
	private static TestableLogger<T> Log<T>() where T : class => new(NullLogger<T>.Instance);

	/// <summary>The route and parameters of the last GoToAsync.</summary>
	private (string Route, IDictionary<string, object> Parameters) LastRoute =>
		_navigation.Fake.Calls.Where(c => c.Name == nameof(INavigationService.GoToAsync)).Select(c => ((string)c.Args[0], (IDictionary<string, object>)c.Args[1])).LastOrDefault();

	[Fact]
	public async Task DrugIsFoundByNameAndPricedLowestFirst()
	{
		var search = new DrugCostAndPharmacySearchViewModel(Communication, Log<DrugCostAndPharmacySearchViewModel>(), _navigation.Service, Family(Jane), new DataServiceTests.NoAnalytics(), Cvs(Jane));
		await search.InitializeAsync();
		// Initialisation loads Jane's primary pharmacy, PH1001.
		Assert.Equal("PH1001", search.PrimaryPharmacy.PharmacyId);

		// "li" produces no suggestions, and with no drug chosen ViewPricing does not navigate, so
		// LastRoute.Route stays null.
		await search.TextChangedCommand.ExecuteAsync("li");
		Assert.Empty(search.DrugNameSuggestions);
		await search.ViewPricingCommand.ExecuteAsync(null);
		Assert.Null(LastRoute.Route);

		// "lipi" matches Lipitor. Choosing it shows the strength selection with the 20 mg tablet
		// selected, after which pricing navigates.
		await search.TextChangedCommand.ExecuteAsync("lipi");
		Assert.Contains("Lipitor", search.DrugNameSuggestions);
		search.SuggestedValueSelectedCommand.Execute("Lipitor");
		Assert.True(search.ShowDrugsSelection);
		Assert.Equal("Lipitor 20 mg tablet", search.SelectedDrug);
		await search.ViewPricingCommand.ExecuteAsync(null);
		Assert.Equal("DrugCostSearchPage", LastRoute.Route);

		var prices = new DrugCostSearchPageViewModel(Communication, Log<DrugCostSearchPageViewModel>(), _navigation.Service, Family(Jane), new DataServiceTests.NoAnalytics(), Cvs(Jane), Fake<IDialogService>());
		// The parameters of the DrugCostSearchPage navigation are handed straight to the price
		// page, as they would be on arrival.
		prices.ApplyQueryAttributes(LastRoute.Parameters);
		await prices.InitializeAsync();
		Assert.True(prices.HasDrugResults);
		Assert.NotEmpty(prices.CvsRetailDrugList);
		Assert.NotEmpty(prices.CvsMailDrugList);
		// CostSavings is text, so prices are parsed with the invariant culture to compare them as
		// numbers. The top price must be the minimum across the retail and mail lists; for
		// example, retail 12.50 and mail 9.99 make 9.99 the top.
		var all = prices.CvsRetailDrugList.Concat(prices.CvsMailDrugList).Select(p => decimal.Parse(p.CostSavings, System.Globalization.CultureInfo.InvariantCulture));
		Assert.Equal(all.Min(), decimal.Parse(prices.TopCvsPriceADrug.CostSavings, System.Globalization.CultureInfo.InvariantCulture));

		await prices.CostDetailCommand.ExecuteAsync(prices.TopCvsPriceADrug);
		Assert.Equal("DrugCostDetailsPage", LastRoute.Route);
	}

	[Fact]
	public async Task WithoutPharmacyCoverageNothingIsFoundOrPriced()
	{
		var search = new DrugCostAndPharmacySearchViewModel(Communication, Log<DrugCostAndPharmacySearchViewModel>(), _navigation.Service, Family(Sam), new DataServiceTests.NoAnalytics(), Cvs(Sam));
		await search.InitializeAsync();
		// Sam has no primary pharmacy, and even the full drug name yields no suggestions.
		Assert.False(search.HasPrimaryPharmacy);
		await search.TextChangedCommand.ExecuteAsync("lipitor");
		Assert.Empty(search.DrugNameSuggestions);

		var prices = new DrugCostSearchPageViewModel(Communication, Log<DrugCostSearchPageViewModel>(), _navigation.Service, Family(Sam), new DataServiceTests.NoAnalytics(), Cvs(Sam), Fake<IDialogService>());
		// The drug and its NDC id are passed in directly, since the search page would not navigate
		// for this member. The result is no drug results and a null top price.
		prices.ApplyQueryAttributes(new Dictionary<string, object> { { nameof(FindADrugInfo), new FindADrugInfo { DrugName = "Lipitor", RetailDrug = new SubDrugInfo { NdcId = "99999-01011-30" } } } });
		await prices.InitializeAsync();
		Assert.False(prices.HasDrugResults);
		Assert.Null(prices.TopCvsPriceADrug);
	}

	[Fact]
	public async Task PharmacySearchOpensTheResultsForTheZipCode()
	{
		var vm = new PharmacySearchViewModel(new DataServiceTests.NoAnalytics(), Fake<IProfileAndSettingsService>(), Communication, Log<PharmacySearchViewModel>(), Family(Jane), _navigation.Service);
		vm.ZipCode.Value = "12203";
		// The zip code reaches the results page under the PharmacySearchResultsZipCode key, taken
		// from PharmacySearchResultsViewModel's property name.
		await vm.ViewPharmacyResultsCommand.ExecuteAsync(null);
		Assert.Equal("PharmacySearchResultsPage", LastRoute.Route);
		Assert.Equal("12203", LastRoute.Parameters[nameof(PharmacySearchResultsViewModel.PharmacySearchResultsZipCode)]);
	}

	private PharmacySearchResultsViewModel Results(string mpi, string zipCode)
	{
		// Geocoding is built over recorded config and HTTP factory implementations. The messenger
		// wrapper is the real one.
		var vm = new PharmacySearchResultsViewModel(new DataServiceTests.NoAnalytics(), _navigation.Service, Communication, Family(mpi), Cvs(mpi), Fake<IDialogService>(), Fake<IAppWindowService>(),
			new GeocodingService(NullLogger<GeocodingService>.Instance, Fake<IConfigService>(), Fake<IHttpClientFactory>()), Log<PharmacySearchResultsViewModel>(), LocalizationManager.Current, new MessengerWrapper());
		// Hands over the zip code as the search page's navigation would; callers still have to run
		// InitializeAsync.
		vm.ApplyQueryAttributes(new Dictionary<string, object> { { "PharmacySearchResultsZipCode", zipCode } });
		return vm;
	}

	[Fact]
	public async Task PharmaciesNearTheZipCodeAreListedAndTheChosenOneBecomesPrimary()
	{
		var vm = Results(Jane, "12206");
		await vm.InitializeAsync();
		Assert.True(vm.PharmaciesAvailable);
		// Pharmacies are numbered from 1 in list order; for example, three results carry Index 1,
		// 2 and 3.
		Assert.Equal(Enumerable.Range(1, vm.Pharmacies.Count), vm.Pharmacies.Select(p => p.Index));
		Assert.Contains(vm.Pharmacies, p => p.Label == "PH1002");

		// Saving before any pharmacy is chosen shows the error message instead of navigating.
		await vm.SavePharmacyCommand.ExecuteAsync(null);
		Assert.True(vm.ShowErrorMessage);

		var chosen = vm.Pharmacies.First(p => p.Label == "PH1002");
		// Selecting a list item marks it active and clears the error message.
		vm.ListPharmacySelectedCommand.Execute(chosen);
		Assert.True(chosen.IsActive);
		Assert.False(vm.ShowErrorMessage);
		await vm.SavePharmacyCommand.ExecuteAsync(null);
		// A successful save goes back two levels with the relative route "../../".
		Assert.Equal("../../", LastRoute.Route);
		// The primary pharmacy is read back through new service instances, so the choice must have
		// reached the backend, not just the view model.
		Assert.Equal("PH1002", (await Cvs(Jane).RetrievePrimaryPharmacyAsync(await Family(Jane).GetFamilyAsync(false))).PharmacyId);
	}

	[Fact]
	public async Task NoPharmaciesForAnUnknownZipCodeOrWithoutCoverage()
	{
		var unknown = Results(Jane, "99999");
		await unknown.InitializeAsync();
		Assert.Empty(unknown.Pharmacies);
		// An unknown zip code gives an empty list and leaves PharmaciesAvailable null rather than
		// false.
		Assert.Null(unknown.PharmaciesAvailable);

		var sam = Results(Sam, "12203");
		await sam.InitializeAsync();
		// Without coverage the list stays empty even for a valid zip code.
		Assert.Empty(sam.Pharmacies);
	}

	[Fact]
	public async Task MedicationFilterAppliesTheChoicesAndResetsToTheDefaults()
	{
		// The last family member's MPI is the one the filter is opened for.
		var dependent = (await Family(Jane).GetFamilyAsync(false)).FamilyMembers.Last().Mpi;
		var vm = new MedicationFilterViewModel(Communication, Log<MedicationFilterViewModel>(), _navigation.Service, Family(Jane), new DataServiceTests.NoAnalytics());
		vm.ApplyQueryAttributes(new Dictionary<string, object> { { nameof(MedicationFilterOptions), new MedicationFilterOptions { Mpi = dependent, SortOrder = MedicationSortOrder.Z_A, Prescribers = ["Dr. Garcia", "Dr. Test"] } } });
		await vm.InitializeAsync();
		Assert.Equal(dependent, vm.SelectedMember.Mpi);
		// TakeLast(2) because the supplied prescribers follow whatever entries come first in the
		// list. The reset below selects Prescribers[0].
		Assert.Equal(["Dr. Garcia", "Dr. Test"], vm.Prescribers.Select(p => p.Value).TakeLast(2));
		Assert.Equal(MedicationSortOrder.Z_A, vm.SelectedSortBy.Value);

		vm.SelectedPrescriber = vm.Prescribers.Single(p => p.Value == "Dr. Test");
		// SortByYears[1] is last year, as the assertion of DateTime.Now.Year - 1 shows.
		vm.SelectedYear = vm.SortByYears[1];
		await vm.ApplyCommand.ExecuteAsync(null);
		// Apply goes back one level and passes the chosen options as the MedicationFilterOptions
		// parameter. The sort order from the incoming options is kept.
		Assert.Equal("..", LastRoute.Route);
		var applied = (MedicationFilterOptions)LastRoute.Parameters[nameof(MedicationFilterOptions)];
		Assert.Equal(("Dr. Test", DateTime.Now.Year - 1, MedicationSortOrder.Z_A), (applied.Priscriber, applied.SortYear, applied.SortOrder));

		// Reset restores newest-to-oldest order, the current year and the first prescriber in the
		// list.
		vm.ResetAllCommand.Execute(null);
		Assert.Equal(MedicationSortOrder.NewestToOldest, vm.SelectedSortBy.Value);
		Assert.Equal(DateTime.Now.Year, vm.SelectedYear.Value);
		Assert.Equal(vm.Prescribers[0], vm.SelectedPrescriber);
	}
}
