/*
 * Drives the primary care provider, virtual care and PCP search view models. They use a real
 * FamilyService on the DataBackendFixture and recording proxies for navigation and communication.
 * Routes reads the first argument of every recorded GoToAsync, so a test can assert the pages it
 * reached in order; dialed numbers are read from MakePhoneCall the same way. RunsActions answers
 * yes/no queries with true and runs any Action it receives, which turns the virtual care flag on
 * and runs main-thread work inline. Online reports Wi-Fi internet access, so connectivity checks
 * pass.
 */
using System.IdentityModel.Tokens.Jwt;
using System.Net.Http.Headers;
using AutoMapper;
using Bradadex.Member.Mobile.Mappers;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.ViewModels;
using Bradadex.Services.MemberPortalApi;
using System.Reflection;
using Bradadex.Member.Mobile.Messages;
using Bradadex.Member.Mobile.Models.Config;
using Bradadex.Member.Mobile.Services.Authentication;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Maui.Networking;

namespace Bradadex.Member.Mobile.Tests;

/// <summary>
/// Primary care provider view models on the real family service against the backend stand-in.
/// Navigation and the dialer are recorded, not opened.
/// </summary>
public class CareViewModelTests(DataBackendFixture backend) : IClassFixture<DataBackendFixture>
{
	private const string Jane = "100268882";
	private static readonly IMapper Mapper = new MapperConfiguration(cfg => cfg.AddMaps(typeof(FamilyProfile).Assembly)).CreateMapper();

	/// <summary>
	/// xUnit creates a new instance for each test, so these recorders start empty in every test.
	/// </summary>
	private readonly (INavigationService Service, InfrastructureServiceTests.Fake<INavigationService> Fake) _navigation = InfrastructureServiceTests.Fake<INavigationService>.Create();
	private readonly (ICommunicationService Service, InfrastructureServiceTests.Fake<ICommunicationService> Fake) _communication = InfrastructureServiceTests.Fake<ICommunicationService>.Create();

	/// <summary>
	/// Only GoToAsync calls count, and the route is read as the first argument.
	/// </summary>
	private IEnumerable<string> Routes => _navigation.Fake.Calls.Where(c => c.Name == nameof(INavigationService.GoToAsync)).Select(c => (string)c.Args[0]);

	private FamilyService Family(string mpi)
	{
		var http = new HttpClient { BaseAddress = new Uri($"http://127.0.0.1:{backend.Port}/memberportal/") };
		var token = new JwtSecurityTokenHandler().WriteToken(new JwtSecurityToken(claims: [new System.Security.Claims.Claim("patient", mpi)]));
		http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
		// The token's patient claim selects the member. The trailing slash keeps relative paths
		// under memberportal/.
		return new FamilyService(new DataServiceTests.NoAnalytics(), NullLogger<FamilyService>.Instance, new(() => new MemberPortalClient(http, NullLogger<MemberPortalClient>.Instance)), Mapper);
	}

	private static TestableLogger<T> Log<T>() where T : class => new(NullLogger<T>.Instance);

	[Fact]
	public async Task MemberAssignmentListsActiveMembersWithTheLastAsEmptyView()
	{
		var family = Family(Jane);
		// The expected list keeps members whose medical plan is Active or FutureEffective, orders
		// them by MemberId and compares them by full name.
		var expected = (await family.GetFamilyAsync()).FilteredFamilyMembers
			.Where(m => m.MedicalPlanStatus is PlanStatus.Active or PlanStatus.FutureEffective).OrderBy(m => m.MemberId).Select(m => m.FullName).ToList();
		var vm = new MemberAssignmentProviderViewModel(_communication.Service, Log<MemberAssignmentProviderViewModel>(), _navigation.Service, family, new DataServiceTests.NoAnalytics());
		// IsLoading is already true before InitializeAsync runs.
		Assert.True(vm.IsLoading);

		await vm.InitializeAsync();

		Assert.False(vm.IsLoading);
		Assert.NotEmpty(expected);
		Assert.Equal(expected, vm.MemberProviders.Select(m => m.MemberName));
		// The last member's only provider entry is the empty view, while every other member shows
		// two providers.
		Assert.True(vm.MemberProviders[^1].PrimaryCareProviders.Single().IsEmptyView);
		Assert.All(vm.MemberProviders.SkipLast(1), m => Assert.Equal(2, m.PrimaryCareProviders.Count));
	}

	[Fact]
	public async Task ProviderCardCommandsDialNavigateAndSkipBlankNumbers()
	{
		var vm = new MemberAssignmentProviderViewModel(_communication.Service, Log<MemberAssignmentProviderViewModel>(), _navigation.Service, Family(Jane), new DataServiceTests.NoAnalytics());
		var provider = new PrimaryCareProviderModel { Name = "Dr. A", PhoneNumber = "5550100100" };

		// A provider with no phone number goes first and must not reach MakePhoneCall, so
		// 5550100100 is the only number recorded.
		vm.OpenPhoneDialerCommand.Execute(new PrimaryCareProviderModel());
		vm.OpenPhoneDialerCommand.Execute(provider);
		await vm.OpenDetailsCommand.ExecuteAsync(provider);
		// SelectPCP takes no argument; its route is recorded after the details page.
		await vm.SelectPCPCommand.ExecuteAsync(null);

		Assert.Equal(["5550100100"], _communication.Fake.Calls.Where(c => c.Name == nameof(ICommunicationService.MakePhoneCall)).Select(c => (string)c.Args[0]));
		Assert.Equal(["ProviderDetailsPage", "SelectPCPPage"], Routes);
	}

	[Fact]
	public void ProviderDetailsAndConfirmKeepTheProviderWhenTheQueryHasNone()
	{
		var provider = new PrimaryCareProviderModel { Name = "Dr. A" };
		var details = new ProviderDetailsViewModel(_communication.Service, Log<ProviderDetailsViewModel>(), _navigation.Service, new DataServiceTests.NoAnalytics());
		var query = new Dictionary<string, object> { ["PrimaryCareProvider"] = provider };
		// The first query sets the provider and leaves the dictionary empty. The second passes
		// null under the same key, and the provider from the first call must stay.
		details.ApplyQueryAttributes(query);
		details.ApplyQueryAttributes(new Dictionary<string, object> { ["PrimaryCareProvider"] = null! });

		Assert.Same(provider, details.PrimaryCareProvider);
		Assert.Empty(query);
	}

	// Virtual care: the VirtualCare flag picks the category pages (V2) or the single details page (V1).
	private static T Fake<T>() where T : class => InfrastructureServiceTests.Fake<T>.Create().Service;

	/// <summary>
	/// The main-thread service runs each action as soon as it receives it, so work Sytanix hands to
	/// it runs during the test.
	/// </summary>
	private SytanixService Sytanix() => new(RunsActions<IMainThreadService>.Create(), Fake<IConfigService>(), new BackgroundServiceSettings(), Fake<ISentryService>());

	/// <summary>
	/// virtualCareFlag picks the config: RunsActions answers true to every bool query, and the
	/// theory treats the Fake config as the flag being off.
	/// </summary>
	private VirtualCareViewModel VirtualCare(bool virtualCareFlag) => new(new DataServiceTests.NoAnalytics(), Fake<IBackgroundService>(), _communication.Service, new Online(),
		Log<VirtualCareViewModel>(), Fake<IMessengerWrapper>(), _navigation.Service, virtualCareFlag ? RunsActions<IConfigService>.Create() : Fake<IConfigService>(), Family(Jane), Sytanix(), Fake<IWebViewService>());

	/// <summary>
	/// With the flag on, each of the first two categories has its own page and Nutrition and Diet
	/// goes to VirtualCareTypeDetailsV2Page. With the flag off, both categories go to
	/// VirtualCareTypeDetailsPage.
	/// </summary>
	[Theory]
	[InlineData(true, "Everyday Health Care", "EverydayVirtualCarePage")]
	[InlineData(false, "Everyday Health Care", "VirtualCareTypeDetailsPage")]
	[InlineData(true, "Behavioral Health Care", "BehavioralHealthCarePage")]
	[InlineData(false, "Behavioral Health Care", "VirtualCareTypeDetailsPage")]
	[InlineData(true, "Nutrition and Diet", "VirtualCareTypeDetailsV2Page")]
	public async Task VirtualCareCategoryRoutesFollowTheFlag(bool flag, string category, string route)
	{
		var vm = VirtualCare(flag);
		await vm.InitializeAsync();

		await vm.GoToNextVirtualCarePageCommand.ExecuteAsync(category);

		// Exactly one navigation is expected, and the loading flag is cleared afterward.
		Assert.Equal([route], Routes);
		Assert.False(vm.IsVirtualCareLoading);
	}

	[Fact]
	public async Task MemberSelectLeadsToPhoneNumberWhoseVisitFailsOffAndroidToTheSytanixErrorPage()
	{
		var family = Family(Jane);
		// PageType and MemberSelectionType are set in the initializer, so they are in place before
		// InitializeAsync runs.
		var select = new MemberSelectPageViewModel(new DataServiceTests.NoAnalytics(), Fake<IBackgroundService>(), _communication.Service, new Online(), Log<MemberSelectPageViewModel>(),
			Fake<IMessengerWrapper>(), _navigation.Service, family, Fake<IConfigService>(), Sytanix(), Fake<IWebViewService>())
			{ PageType = "Urgent Care", MemberSelectionType = MemberSelectType.AdultVisit };
		await select.InitializeAsync();
		// The first member not marked disabled is picked, so the selection goes through to the
		// phone number page.
		var member = select.FamilyMembers.First(m => !m.IsDisabled);
		await select.MemberSelectedCommand.ExecuteAsync(member);
		Assert.Equal(["VisitPhoneNumberPage"], Routes);

		var phone = new VisitPhoneNumberViewModel(new DataServiceTests.NoAnalytics(), Fake<IBackgroundService>(), _communication.Service, new Online(), Log<VisitPhoneNumberViewModel>(),
			Fake<IMessengerWrapper>(), _navigation.Service, Fake<IConfigService>(), family, Sytanix(), Fake<IWebViewService>(), Fake<IBradenoAuthenticationService>())
			{ MemberMpi = member.Member.Mpi };
		// "555-01" fails validation, so no new route is recorded.
		phone.PhoneNumber.Value = "555-01";
		await phone.CallVirtualCareCommand.ExecuteAsync(null);
		Assert.False(phone.PhoneNumber.IsValid);
		Assert.Equal(["VisitPhoneNumberPage"], Routes);

		// A formatted ten-digit number passes validation. The call then routes to
		// VirtualCareSytanixErrorPage, the outcome this test expects when not running on Android.
		phone.PhoneNumber.Value = "(555) 555-0100";
		await phone.CallVirtualCareCommand.ExecuteAsync(null);
		Assert.True(phone.PhoneNumber.IsValid);
		Assert.Equal(["VisitPhoneNumberPage", "VirtualCareSytanixErrorPage"], Routes);
	}

	// PCP search: the first commit's sample providers (all zip 78923, Hollywood CA, 25 miles) filtered by the search options.
	private SelectPCPViewModel SelectPCP(IMessengerWrapper messenger) =>
		new(_communication.Service, Log<SelectPCPViewModel>(), _navigation.Service, new DataServiceTests.NoAnalytics(), Fake<ISessionService>(), messenger);

	/// <summary>
	/// Zip search needs the exact zip 78923, and a blank zip finds nothing. City search matches
	/// state and city whatever their case ("ca", "hollywood") and needs both to fit. County search
	/// still returns all four for Burbank.
	/// </summary>
	[Theory]
	[InlineData(PCPSearchByOption.ZipCode, "78923", null, null, "25", 4)]
	[InlineData(PCPSearchByOption.ZipCode, "00000", null, null, "25", 0)]
	[InlineData(PCPSearchByOption.ZipCode, "", null, null, "10", 0)]
	[InlineData(PCPSearchByOption.City, "", "ca", "hollywood", "50", 4)]
	[InlineData(PCPSearchByOption.City, "", "NY", "Hollywood", "50", 0)]
	[InlineData(PCPSearchByOption.City, "", "CA", "Burbank", "50", 0)]
	[InlineData(PCPSearchByOption.County, "", "CA", "Burbank", "50", 4)]
	public void PcpSearchFiltersByZipOrStateAndCityWithinTheRadius(PCPSearchByOption by, string zip, string? state, string? city, string radius, int expected)
	{
		var (messenger, sent) = InfrastructureServiceTests.Fake<IMessengerWrapper>.Create();
		var vm = SelectPCP(messenger);
		// The provider list is already filled before any search runs.
		Assert.True(vm.HasPrimaryCareProviders);
		vm.SearchOptions.SearchByOption = vm.SearchByOptions.Single(o => o.Value == by);
		vm.SearchOptions.ZipCode = zip;
		// The null-forgiving operators let the nullable theory values reach non-nullable
		// properties; zip rows pass null for state and city.
		vm.SearchOptions.State = state!;
		vm.SearchOptions.City = city!;
		vm.SearchOptions.MileRadius = new MileRadiusComboBoxModel { Value = radius };

		vm.SearchCommand.Execute(null);

		Assert.Equal(expected, vm.PrimaryCareProviders.Count);
		Assert.Equal(expected > 0, vm.HasPrimaryCareProviders);
		// The zip and radius entered are copied onto the view model even when nothing matches.
		Assert.Equal((zip, radius), (vm.ZipCode, vm.MileRadius));
		// Exactly one Send is expected, and it must ask to hide the search view.
		Assert.False(Assert.IsType<PCPSearchViewMessage>(sent.Calls.Single(c => c.Name == nameof(IMessengerWrapper.Send)).Args[0]).ShowSearchView);
	}

	[Theory] // the sort and filter page's choices handed back: name parts, a spoken language, a gender
	[InlineData("", "Provider", null, GenderType.NoPreferences, 4)]
	[InlineData("", "Ortiz", null, GenderType.NoPreferences, 0)]
	[InlineData("sample", "provider", "Spanish", GenderType.NoPreferences, 1)]
	[InlineData("", "Provider", null, GenderType.Female, 0)]
	public void PcpListAppliesTheSortAndFilterChoices(string first, string last, string? language, GenderType gender, int expected)
	{
		// Last name "Provider" matches all four providers when no language or gender is set.
		// Adding first name "sample" and Spanish leaves one, and Female leaves none.
		var vm = SelectPCP(InfrastructureServiceTests.Fake<IMessengerWrapper>.Create().Service);

		// A null language is boxed through the null-forgiving operator, and the gender travels as
		// the enum value.
		vm.ApplyQueryAttributes(new Dictionary<string, object>
		{
			{ "ProviderFirstName", first }, { "ProviderLastName", last }, { "Language", language! }, { "Gender", gender }
		});

		Assert.Equal(expected, vm.PrimaryCareProviders.Count);
	}

	[Fact]
	public async Task PcpSortAndFilterAppliesOnlyWithALastNameAndClearAllResetsTheGender()
	{
		var vm = new PCPSortAndFilterViewModel(_communication.Service, Log<PCPSortAndFilterViewModel>(), _navigation.Service, new DataServiceTests.NoAnalytics());
		// Checking Female updates SelectedGender and leaves only that option checked.
		vm.GenderRadioButtonCheckedCommand.Execute(vm.GenderOptions.Single(g => g.Gender == GenderType.Female));
		Assert.Equal(GenderType.Female, vm.SelectedGender);
		Assert.Single(vm.GenderOptions, g => g.IsChecked);

		// With the last name still empty, Apply marks it invalid and does not navigate; the single
		// GoToAsync asserted below comes from the second Apply.
		await vm.ApplyCommand.ExecuteAsync(null);
		Assert.False(vm.ProviderLastName.IsValid);
		vm.ProviderLastName.Value = "Smith";
		await vm.ApplyCommand.ExecuteAsync(null);
		Assert.True(vm.ProviderLastName.IsValid);
		var back = Assert.Single(_navigation.Fake.Calls, c => c.Name == nameof(INavigationService.GoToAsync));
		var handed = Assert.IsAssignableFrom<IDictionary<string, object>>(back.Args[1]);
		// Apply navigates back with ".." and passes the last name and gender as query parameters.
		Assert.Equal(("..", "Smith", GenderType.Female), (back.Args[0], handed["ProviderLastName"], handed["Gender"]));

		vm.ClearAllCommand.Execute(null);
		// ClearAll restores NoPreferences and an empty last name.
		Assert.Equal((GenderType.NoPreferences, ""), (vm.SelectedGender, vm.ProviderLastName.Value));
	}

	/// <summary>Runs every Action it is handed and answers true to every yes/no question (a main thread, a flag that is on).</summary>
	public class RunsActions<T> : DispatchProxy where T : class
	{
		/// <summary>
		/// DispatchProxy builds an implementation of T at runtime and routes every call to Invoke.
		/// </summary>
		public static T Create() => DispatchProxy.Create<T, RunsActions<T>>();

		/// <summary>
		/// Invoke runs the first argument if it is an Action. It then returns true for bool, a
		/// completed Task for Task, the zero value for any other value type and null for everything
		/// else.
		/// </summary>
		protected override object? Invoke(MethodInfo? method, object?[]? args)
		{
			if (args?.FirstOrDefault() is Action action)
				action();
			var type = method!.ReturnType;
			// void is excluded before Activator.CreateInstance, which gives the zero value for
			// structs such as int.
			return type == typeof(bool) ? true : type == typeof(Task) ? Task.CompletedTask : type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
		}
	}

	private sealed class Online : IConnectivity
	{
		public IEnumerable<ConnectionProfile> ConnectionProfiles => [ConnectionProfile.WiFi];
		public NetworkAccess NetworkAccess => NetworkAccess.Internet;
		/// <summary>
		/// The event accessors do nothing, so handlers can subscribe but are never called.
		/// </summary>
		public event EventHandler<ConnectivityChangedEventArgs>? ConnectivityChanged { add { } remove { } }
	}
}
