/*
 * Runs the claims list, filter and claim detail view models against a local HTTP backend on the
 * fixture's port. Each test builds real FamilyService and ClaimService instances from a
 * MemberPortalClient, and every request that client sends carries a token naming the member. List
 * tests first hand filter options to a view model through ApplyQueryAttributes and then await
 * InitializeAsync, so the options are in place before claims load. xUnit makes a new instance for
 * each test, so each test records navigation calls on its own _navigation. Filter and detail tests
 * read the last PopAsync or GoToAsync call from that record to see what the page handed on.
 */
using System.IdentityModel.Tokens.Jwt;
using System.Net.Http.Headers;
using System.Reflection;
using AutoMapper;
using Bradadex.Member.Mobile.Mappers;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Authentication;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.Services.Dialogs;
using Bradadex.Member.Mobile.Services.Files;
using Bradadex.Member.Mobile.Services.Abstractions.ServiceModels.Authentication;
using Bradadex.Member.Mobile.ViewModels;
using Bradadex.Member.Mobile.Views.Claims.Templates;
using Bradadex.Services.MemberPortalApi;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Maui.ApplicationModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Storage;
using static Bradadex.Member.Mobile.Tests.InfrastructureServiceTests;

namespace Bradadex.Member.Mobile.Tests;

/// <summary>
/// The claims list, filter and detail view models over the real family and claim services, signed
/// in as Jane against the backend stand-in.
/// </summary>
public class ClaimsViewModelTests(DataBackendFixture backend) : IClassFixture<DataBackendFixture>
{
	/// <summary>
	/// Jane is the value written into the token's patient claim. JaneId and LeoId are the member
	/// IDs that claims and member filters carry.
	/// </summary>
	private const string Jane = "100268882", JaneId = "B100245301", LeoId = "B100245302";
	/// <summary>
	/// One mapper is shared by all tests. It is built from every AutoMapper profile in the assembly
	/// that holds FamilyProfile, so the services map portal responses with the app's own profiles.
	/// </summary>
	private static readonly IMapper Mapper = new MapperConfiguration(cfg => cfg.AddMaps(typeof(FamilyProfile).Assembly)).CreateMapper();
	/// <summary>
	/// The tuple names give both the service handed to view models and the record of calls made on
	/// it.
	/// </summary>
	private readonly (INavigationService Service, Fake<INavigationService> Calls) _navigation = Fake<INavigationService>.Create();

	static ClaimsViewModelTests()
	{
		// Every dispatch now runs inline on the calling thread, so work the view models dispatch
		// has finished before their awaited calls return.
		DispatcherProvider.SetCurrent(new TestDispatcher());
		// Claim documents are saved to the documents folder, which must exist.
		if (Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments) == "")
		{
			// When MyDocuments resolves to an empty string, HOME is pointed at a new temp
			// directory that holds a Documents folder.
			var home = Directory.CreateTempSubdirectory("home").FullName;
			Directory.CreateDirectory(Path.Combine(home, "Documents"));
			Environment.SetEnvironmentVariable("HOME", home);
		}
	}

	/// <summary>
	/// Each call builds a new HttpClient whose Bearer handler stamps a token for mpi on the request
	/// before HttpClientHandler sends it. The base address ends in a slash so that relative portal
	/// paths resolve under memberportal/.
	/// </summary>
	private MemberPortalClient Portal(string mpi) => new(new HttpClient(new Bearer(mpi) { InnerHandler = new HttpClientHandler() })
		{ BaseAddress = new Uri($"http://127.0.0.1:{backend.Port}/memberportal/") }, NullLogger<MemberPortalClient>.Instance);

	/// <summary>
	/// FamilyService receives a lambda rather than a client, so a portal client for mpi is only
	/// built when that lambda is invoked.
	/// </summary>
	private FamilyService Family(string mpi) => new(Fake<IAnalyticsService>.Create().Service, NullLogger<FamilyService>.Instance, new(() => Portal(mpi)), Mapper);

	/// <summary>
	/// File work goes through TempFileSystem, so any cache or app-data path the file service asks
	/// for lands in a temp folder made for this call.
	/// </summary>
	private ClaimService Claims(string mpi) => new(Fake<IAnalyticsService>.Create().Service, NullLogger<ClaimService>.Instance, Portal(mpi), Mapper,
		new FileDirectoryService(new TempFileSystem(), Fake<ILauncher>.Create().Service, Fake<ITestableLogger<FileDirectoryService>>.Create().Service));

	/// <summary>
	/// The sign-in service reports JaneId as the current user whatever mpi is. Changing mpi
	/// therefore changes only what the portal token says. NoPreferences makes every preference read
	/// return its default.
	/// </summary>
	private ClaimsViewModel List(string mpi = Jane) => new(JaneSignedIn.Create(), Fake<ICommunicationService>.Create().Service,
		_navigation.Service, Family(mpi), Claims(mpi), Fake<IAnalyticsService>.Create().Service, Fake<ITestableLogger<ClaimsViewModel>>.Create().Service,
		new NoPreferences(), Fake<ILauncher>.Create().Service, Fake<IConfigService>.Create().Service);

	/// <summary>
	/// Builds a CustomRange filter from days before today up to today, as short date strings in the
	/// current culture. For example, days 1 spans yesterday to today. A null sort or null members
	/// pass through unchanged.
	/// </summary>
	private static ClaimsFilterOptions Options(ClaimsConstants.ClaimTypeFilter type, ClaimsConstants.SortByFilter? sort = null, int days = 365, IEnumerable<MemberFilterItem>? members = null) => new()
	{
		ClaimTypeFilter = type,
		FilterSortBy = sort,
		ClaimsDateStartFilter = DateTime.Today.AddDays(-days).ToShortDateString(),
		ClaimsDateEndFilter = DateTime.Today.ToShortDateString(),
		DateOfServiceFilter = ClaimsConstants.DateOfServiceFilter.CustomRange,
		MemberFilters = members,
	};

	/// <summary>
	/// The options stored under the ClaimsFilterOptions key are what InitializeAsync loads with.
	/// Without them the list falls back to Past90Days, as the no-options test shows.
	/// </summary>
	private static async Task<ClaimsViewModel> Loaded(ClaimsViewModel vm, ClaimsFilterOptions options)
	{
		vm.ApplyQueryAttributes(new Dictionary<string, object> { ["ClaimsFilterOptions"] = options });
		await vm.InitializeAsync();
		return vm;
	}

	/// <summary>
	/// Expected counts come from the backend's claims for the chosen span: seven of all types, one
	/// dental, two medical for LeoId, and none within the last day.
	/// </summary>
	[Theory]
	[InlineData(ClaimsConstants.ClaimTypeFilter.AllTypes, null, 365, 7)]
	[InlineData(ClaimsConstants.ClaimTypeFilter.Dental, null, 365, 1)]
	[InlineData(ClaimsConstants.ClaimTypeFilter.Medical, LeoId, 365, 2)]
	[InlineData(ClaimsConstants.ClaimTypeFilter.AllTypes, null, 1, 0)]
	public async Task ClaimsAreFilteredByTypeDateAndMember(ClaimsConstants.ClaimTypeFilter type, string? member, int days, int count)
	{
		// Without member filters, every family member with claims is shown.
		var members = member is null ? null : new[] { new MemberFilterItem { MemberID = member, EnableFilter = true } };

		var vm = await Loaded(List(), Options(type, days: days, members: members));

		Assert.Equal(count, vm.Claims.Count);
		// Unless AllTypes is chosen, a claim's ClaimType string must equal the name of the chosen
		// enum value.
		Assert.All(vm.Claims, c => Assert.True(type == ClaimsConstants.ClaimTypeFilter.AllTypes || c.ClaimType == type.ToString()));
		Assert.All(vm.Claims, c => Assert.True(member is null || c.MemberId == member));
	}

	[Theory]
	[InlineData(null)]
	[InlineData(ClaimsConstants.SortByFilter.ServiceDateOldest)]
	[InlineData(ClaimsConstants.SortByFilter.Provider)]
	public async Task ClaimsAreSortedAsChosen(ClaimsConstants.SortByFilter? sort)
	{
		// Both members are enabled, so all seven claims come back and only their order is tested.
		var all = new[] { new MemberFilterItem { MemberID = JaneId, EnableFilter = true }, new MemberFilterItem { MemberID = LeoId, EnableFilter = true } };

		var claims = (await Loaded(List(), Options(ClaimsConstants.ClaimTypeFilter.AllTypes, sort, members: all))).Claims.ToList();

		Assert.Equal(7, claims.Count);
		// The expected order is rebuilt from the returned claims themselves. A null sort means
		// newest service date first. Provider sorts by name, then newest first within one
		// provider.
		var expected = sort switch
		{
			ClaimsConstants.SortByFilter.ServiceDateOldest => claims.OrderBy(c => c.DateOfClaim),
			ClaimsConstants.SortByFilter.Provider => claims.OrderBy(c => c.ProviderName).ThenByDescending(c => c.DateOfClaim),
			_ => claims.OrderByDescending(c => c.DateOfClaim),
		};
		// Sequence equality compares element by element, so any difference in order fails the
		// test.
		Assert.Equal(expected, claims);
	}

	[Fact]
	public async Task WithoutOptionsTheListShowsThePast90DaysAndBuildsMemberFilters()
	{
		var vm = List();

		await vm.InitializeAsync();

		// With no options given, the view model creates FilterOptions set to Past90Days. It also
		// builds one enabled member filter per family member and flags the signed-in member.
		Assert.Equal(ClaimsConstants.DateOfServiceFilter.Past90Days, vm.FilterOptions!.DateOfServiceFilter);
		Assert.All(vm.Claims, c => Assert.True(c.DateOfClaim >= DateTime.Today.AddDays(-90)));
		Assert.Contains(vm.FilterOptions.MemberFilters, m => m.MemberID == JaneId && m.IsLoggedInUser && m.EnableFilter);
		Assert.Contains(vm.FilterOptions.MemberFilters, m => m.MemberID == LeoId && m.EnableFilter);
		Assert.Equal(2, vm.FilterCount);
	}

	[Fact]
	public async Task AnUnknownMemberSeesAnEmptyList()
	{
		// The backend has no claims for this member, so the list is empty and HasMoreClaimsThanMax
		// stays false.
		var vm = await Loaded(List("M999999999"), Options(ClaimsConstants.ClaimTypeFilter.AllTypes));

		Assert.Empty(vm.Claims);
		Assert.False(vm.HasMoreClaimsThanMax);
	}

	private ClaimsFilterViewModel Filter(ClaimsFilterOptions options)
	{
		// FilterOptions is set in the initializer, before any test calls InitializeAsync.
		var vm = new ClaimsFilterViewModel(Fake<ICommunicationService>.Create().Service, Family(Jane), _navigation.Service, Fake<IAnalyticsService>.Create().Service,
			Fake<ITestableLogger<ClaimsFilterViewModel>>.Create().Service, Fake<IDialogService>.Create().Service) { FilterOptions = options };
		return vm;
	}

	/// <summary>
	/// Reads the dictionary passed as the first argument of the most recent PopAsync call and
	/// returns its ClaimsFilterOptions entry. Last throws if Apply never popped the page.
	/// </summary>
	private ClaimsFilterOptions Returned() => (ClaimsFilterOptions)((IDictionary<string, object>)_navigation.Calls.Calls.Last(c => c.Name == nameof(INavigationService.PopAsync)).Args[0])["ClaimsFilterOptions"];

	[Fact]
	public async Task FilterPageHandsBackTheChosenTypeSortAndDates()
	{
		var vm = Filter(new ClaimsFilterOptions());
		await vm.InitializeAsync();
		// Empty options come up as Past90Days once the view model is initialized.
		Assert.Equal(ClaimsConstants.DateOfServiceFilter.Past90Days, vm.SelectedFilterDateOfService.Value);

		vm.SelectedFilterClaimType = vm.ClaimTypes.Single(t => t.Value == ClaimsConstants.ClaimTypeFilter.Dental);
		vm.SelectedFilterSortBy = vm.SortByOptions.Single(s => s.Value == ClaimsConstants.SortByFilter.Provider);
		vm.SelectedFilterDateOfService = vm.DateOfServiceOptions.Single(d => d.Value == ClaimsConstants.DateOfServiceFilter.PastPlanYear);
		vm.DropDownFocusChangedCommand.Execute(null);
		await vm.ApplyCommand.ExecuteAsync(null);

		var options = Returned();
		// Choosing a type other than AllTypes also sets FilterByClaimType.
		Assert.Equal((ClaimsConstants.ClaimTypeFilter.Dental, true, ClaimsConstants.SortByFilter.Provider), (options.ClaimTypeFilter!.Value, options.FilterByClaimType, options.FilterSortBy!.Value));
		// PastPlanYear yields a start date in the previous calendar year.
		Assert.Equal(DateTime.Today.Year - 1, DateTime.Parse(options.ClaimsDateStartFilter).Year);
	}

	[Theory]
	[InlineData(-10, -20, false)]
	[InlineData(-2000, -20, false)]
	[InlineData(-20, 5, false)]
	[InlineData(-20, -10, true)]
	public async Task CustomDatesAreValidated(int startDays, int endDays, bool valid)
	{
		var vm = Filter(new ClaimsFilterOptions());
		await vm.InitializeAsync();
		vm.SelectedFilterDateOfService = vm.DateOfServiceOptions.Single(d => d.Value == ClaimsConstants.DateOfServiceFilter.CustomRange);

		// Dates are entered as MM/dd/yyyy text. The rejected cases are a start after its end, a
		// start 2000 days back, and an end in the future.
		vm.FilterStartDate = DateTime.Today.AddDays(startDays).ToString("MM/dd/yyyy");
		vm.FilterEndDate = DateTime.Today.AddDays(endDays).ToString("MM/dd/yyyy");

		Assert.Equal(valid, vm.IsStartDateValid && vm.IsEndDateValid);
		// ApplyCommand can only run while both date checks pass.
		Assert.Equal(valid, vm.ApplyCommand.CanExecute(null));
	}

	private ClaimDetailViewModel Detail(out Fake<IDialogService> dialogs)
	{
		// The out parameter hands the dialog service's call record back to the caller, so a test
		// can check which dialogs were shown.
		var dialog = Fake<IDialogService>.Create();
		dialogs = dialog.Fake;
		return new ClaimDetailViewModel(Fake<ICommunicationService>.Create().Service, dialog.Service, _navigation.Service, Fake<ITestableLogger<ClaimDetailViewModel>>.Create().Service,
			Fake<ILauncher>.Create().Service, Family(Jane), Claims(Jane), Fake<IAnalyticsService>.Create().Service, LocalizationManager.Current);
	}

	[Fact]
	public async Task ClaimDetailLoadsServiceLinesAndOpensTheEobInTheViewer()
	{
		// Takes the first medical claim of the past two years straight from ClaimService, so the
		// detail view starts from a real summary.
		var summary = (await Claims(Jane).GetClaims(DateTime.Today.AddYears(-2), DateTime.Today, ClaimsConstants.ClaimTypeFilter.Medical)).First();
		var vm = Detail(out _);
		vm.ApplyQueryAttributes(new Dictionary<string, object> { ["ClaimDetailSelectedClaim"] = summary });

		await vm.InitializeAsync();
		Assert.NotEmpty(vm.Claim!.ClaimLines);
		Assert.True(vm.EobExists);
		Assert.False(vm.NoDocExists);

		// Opening the EOB downloads it and navigates to PdfViewerPage with the saved file's path.
		// The first four bytes of that file must be the PDF header.
		await vm.OpenDocumentCommand.ExecuteAsync("EOB");
		var open = _navigation.Calls.Calls.Last(c => c.Name == nameof(INavigationService.GoToAsync));
		Assert.Equal("PdfViewerPage", open.Args[0]);
		var path = (string)((IDictionary<string, object>)open.Args[1])["PDFFilePath"];
		Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(path)[..4]));
		Assert.True(vm.IsEOBLoaded);
	}

	[Fact]
	public async Task PendingClaimHasNoEobAndAMissingClaimFailsToLoad()
	{
		// The range reaches 30 days ahead and the trailing argument is true, which lets claim
		// C26112806 into the result. The detail view then reports it as having no document.
		var pending = (await Claims(Jane).GetClaims(DateTime.Today.AddYears(-2), DateTime.Today.AddDays(30), ClaimsConstants.ClaimTypeFilter.AllTypes, true)).Single(c => c.ClaimId == "C26112806");
		var vm = Detail(out _);
		vm.ApplyQueryAttributes(new Dictionary<string, object> { ["ClaimDetailSelectedClaim"] = pending });
		await vm.InitializeAsync();
		Assert.True(vm.NoDocExists);

		var missing = Detail(out _);
		missing.ApplyQueryAttributes(new Dictionary<string, object> { ["ClaimDetailSelectedClaim"] = new ClaimSummary { ClaimId = "NO-SUCH-CLAIM" } });
		// InitializeAsync throws for a claim ID the backend does not know, and IsLoading must be
		// reset even then.
		await Assert.ThrowsAnyAsync<Exception>(missing.InitializeAsync);
		Assert.False(missing.IsLoading);
	}

	[Fact]
	public async Task AFailedEobDownloadIsReportedAndCanBeRetried()
	{
		var summary = (await Claims(Jane).GetClaims(DateTime.Today.AddYears(-2), DateTime.Today, ClaimsConstants.ClaimTypeFilter.Medical)).First();
		var vm = Detail(out var dialogs);
		vm.ApplyQueryAttributes(new Dictionary<string, object> { ["ClaimDetailSelectedClaim"] = summary });
		await vm.InitializeAsync();
		// Changing DocKey after the load makes the next download ask for a key the backend lacks.
		vm.EobResponse!.DocKey = "EOB-NO-SUCH-CLAIM";

		await vm.OpenDocumentCommand.ExecuteAsync("EOB");

		Assert.True(vm.EobDownloadFailed);
		Assert.False(vm.IsEOBLoaded);
		// The failure is reported through the customer service snackbar, and no viewer page is
		// opened.
		Assert.Contains(nameof(IDialogService.DisplayCustomerServiceSnackBarAsync), dialogs.Names);
		Assert.DoesNotContain(nameof(INavigationService.GoToAsync), _navigation.Calls.Names);
	}

	[Theory]
	[InlineData("Dental", "dental")]
	[InlineData("Pharmacy", "pharmacy")]
	[InlineData("Facility", "facility")]
	[InlineData("Wellbeing", "medical")]
	public void ServiceLinesGetTheTemplateOfTheirClaimType(string claimType, string template)
	{
		// Each template builds a Label carrying its own name, so the template that was chosen
		// shows in the text of the content it creates.
		static DataTemplate Named(string name) => new(() => new Label { Text = name });
		var selector = new ClaimTypeTemplateSelector { MedicalTemplate = Named("medical"), DentalTemplate = Named("dental"), PharmacyTemplate = Named("pharmacy"), FacilityTemplate = Named("facility") };

		// Wellbeing has no template of its own and gets the medical one.
		Assert.Equal(template, ((Label)selector.SelectTemplate(new ClaimLineItem { ClaimType = claimType }, null).CreateContent()).Text);
	}

	private sealed class Bearer(string mpi) : DelegatingHandler
	{
		protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
		{
			// The token holds only a patient claim with mpi and has no signing credentials. It
			// replaces any Authorization header on every request.
			request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", new JwtSecurityTokenHandler().WriteToken(new JwtSecurityToken(claims: [new System.Security.Claims.Claim("patient", mpi)])));
			return base.SendAsync(request, cancellationToken);
		}
	}

	/// <summary>The sign-in service with Jane as its current user.</summary>
	public class JaneSignedIn : DispatchProxy
	{
		/// <summary>
		/// DispatchProxy builds an IBradenoAuthenticationService at run time, and every member call
		/// on it goes to Invoke.
		/// </summary>
		public static IBradenoAuthenticationService Create() => DispatchProxy.Create<IBradenoAuthenticationService, JaneSignedIn>();

		/// <summary>
		/// Only the CurrentlyLoggedInUser getter answers, with JaneId. Every other member returns
		/// null.
		/// </summary>
		protected override object? Invoke(MethodInfo? method, object?[]? args) => method!.Name == "get_CurrentlyLoggedInUser" ? new LoggedInUser { MemberId = JaneId } : null;
	}

	/// <summary>A dispatcher for the spans the list builds: runs everything at once on the calling thread.</summary>
	private sealed class TestDispatcher : IDispatcher, IDispatcherProvider
	{
		/// <summary>
		/// Because no dispatch is ever required, callers run inline. DispatchDelayed ignores its
		/// delay.
		/// </summary>
		public bool IsDispatchRequired => false;
		public bool Dispatch(Action action) { action(); return true; }
		public bool DispatchDelayed(TimeSpan delay, Action action) { action(); return true; }
		public IDispatcherTimer CreateTimer() => throw new NotSupportedException();
		public IDispatcher GetForCurrentThread() => this;
	}

	private sealed class NoPreferences : IPreferences
	{
		/// <summary>
		/// Stores nothing, so every key is reported as missing.
		/// </summary>
		public bool ContainsKey(string key, string? sharedName = null) => false;
		public void Remove(string key, string? sharedName = null) { }
		public void Clear(string? sharedName = null) { }
		public void Set<T>(string key, T value, string? sharedName = null) { }
		public T Get<T>(string key, T defaultValue, string? sharedName = null) => defaultValue;
	}

	private sealed class TempFileSystem : IFileSystem
	{
		/// <summary>
		/// Each instance gets its own temp folder, and it serves as both the cache and the app-data
		/// directory.
		/// </summary>
		private readonly string _root = Directory.CreateTempSubdirectory("claims").FullName;
		public string CacheDirectory => _root;
		public string AppDataDirectory => _root;
		/// <summary>
		/// No app package files exist here.
		/// </summary>
		public Task<Stream> OpenAppPackageFileAsync(string filename) => throw new FileNotFoundException(filename);
		public Task<bool> AppPackageFileExistsAsync(string filename) => Task.FromResult(false);
	}
}
