/*
 * Drives the sign-in, dashboard, non-member dashboard and onboarding view models through the app's
 * real config, versioning, family, onboarding and portal services, all sent over HTTP to the
 * fixture's local port. Nested classes supply authentication, navigation, background jobs,
 * dispatching, connectivity, preferences and version tracking. Navigation records every route and
 * Jobs records session and device flags, so each test executes a command and then asserts on those
 * records and the view model's flags. Login builds an unsigned-in LoginViewModel per case, while
 * SignedInServices and Onboarding sign in first and hand services to view models built directly.
 * The class fixture shares one backend, and xUnit builds a new class instance per test, so
 * _navigation and _jobs start empty each time.
 */
using System.IdentityModel.Tokens.Jwt;
using AutoMapper;
using Bradadex.Config.Api.Client;
using Bradadex.Member.Mobile.Common;
using Bradadex.Member.Mobile.Mappers;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Authentication;
using Bradadex.Member.Mobile.Services.Abstractions.ServiceModels.Authentication;
using Bradadex.Member.Mobile.Services.Authentication.Biometrics;
using Bradadex.Member.Mobile.Services.Authorization;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.Services.MedicaidRecertReminders;
using Bradadex.Member.Mobile.Services.Onboarding;
using Bradadex.Member.Mobile.Services.PushNotification;
using Bradadex.Member.Mobile.ViewModels;
using Bradadex.Member.Mobile.ViewModels.Kickout;
using Bradadex.Mobile.Data;
using Bradadex.Services.MemberPortalApi;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Networking;
using Microsoft.Maui.Storage;
using static Bradadex.Member.Mobile.Services.Authentication.AuthenticationConstants;

namespace Bradadex.Member.Mobile.Tests;

/// <summary>
/// The sign-in page's branch after a sign-in, through the app's config, version, family and onboarding services
/// against the backend stand-in (the B2C step itself is in SignInFlowTests; here it has signed in the named member).
/// </summary>
public class DashboardViewModelTests(DataBackendFixture backend) : IClassFixture<DataBackendFixture>
{
	/// <summary>
	/// Built once for the class from every AutoMapper profile in the assembly that holds
	/// FamilyProfile, so the family, message, well-being and profile services map with the app's
	/// own profiles.
	/// </summary>
	private static readonly IMapper Mapper = new MapperConfiguration(cfg => cfg.AddMaps(typeof(FamilyProfile).Assembly)).CreateMapper();

	/// <summary>
	/// Starts with no routes in each test, so asserting equality with a one-item list checks that
	/// exactly one navigation happened.
	/// </summary>
	private readonly Navigation _navigation = new();
	private readonly Jobs _jobs = new();

	/// <summary>
	/// Leaves the member signed out: SignedIn sets the user only when SignInAsync runs with a
	/// Success result. The onboarding flag is stored under the debug onboarding preference key, and
	/// version becomes the app's current version for the version check.
	/// </summary>
	private LoginViewModel Login(string mpi, string role, bool onboarding, string version = "2.0.0", B2CAuthenticationResult result = B2CAuthenticationResult.Success)
	{
		var auth = new SignedIn(mpi, role, result);
		// Portal requests go through AuthenticationHandler over the same SignedIn object, so they
		// carry whatever token it returns at send time, which is null until a successful sign-in.
		var portal = new MemberPortalClient(new HttpClient(new AuthenticationHandler(auth) { InnerHandler = new HttpClientHandler() })
			{ BaseAddress = new Uri($"http://127.0.0.1:{backend.Port}/memberportal/") }, NullLogger<MemberPortalClient>.Instance);
		var configHttp = new HttpClient { BaseAddress = new Uri($"http://127.0.0.1:{backend.Port}/config/") };
		// The config endpoint is sent the same subscription key string that VersionApiClient
		// receives below.
		configHttp.DefaultRequestHeaders.Add("Ocp-Apim-Subscription-Key", "local-dev-key");
		// An empty ConfigurationBuilder gives no local settings, so ConfigService has only what
		// the config API returns.
		var config = new ConfigService(new ConfigApiClient(configHttp), new ConfigurationBuilder().Build(), NullLogger<ConfigService>.Instance);
		var analytics = new DataServiceTests.NoAnalytics();
		// The Lazy factory returns the portal client built above, which is created before the
		// first portal call.
		var family = new FamilyService(analytics, NullLogger<FamilyService>.Instance, new(() => portal), Mapper);
		var preferences = new Preferences { ["DebugOnboardingEnabledPreference"] = onboarding };
		// The two null! arguments sit where Onboarding() passes a WellBeingService and a
		// ProfileAndSettingsService; any path that dereferences them throws
		// NullReferenceException.
		var onboardingService = new OnboardingService(analytics, auth, NullLogger<OnboardingService>.Instance, new(() => portal), preferences, config, null!, family, null!);
		// Version here is the nested IVersionTrackingService class below, not System.Version,
		// because the nested name shadows the system type inside this class.
		var versioning = new AppVersioningService(analytics, new VersionApiClient($"http://127.0.0.1:{backend.Port}/version/", "local-dev-key", NullLogger<VersionApiClient>.Instance),
			NullLogger<AppVersioningService>.Instance, new Version(version));
		// _jobs fills three roles: background service, the push service through Lazy's value
		// constructor, and recert reminder service. Its flags therefore show both the session
		// start and the device registration.
		return new LoginViewModel(auth, config, versioning, onboardingService, _jobs, new Lazy<IPushNotificationService>(_jobs), _jobs, new Online(),
			null!, _navigation, family, analytics, new TestableLogger<LoginViewModel>(NullLogger<LoginViewModel>.Instance));
	}

	/// <summary>
	/// Each case pairs a role and the onboarding flag with the one route expected: a member with
	/// onboarding goes to the welcome page, a member without it goes to the absolute dashboard
	/// route, and a non-member goes to the non-member dashboard.
	/// </summary>
	[Theory]
	[InlineData("100268882", RoleConstants.Member, true, "OnboardingWelcomePage")]
	[InlineData("100268882", RoleConstants.Member, false, "//LoginPage/DashboardPage")]
	[InlineData("M200000002", RoleConstants.NonMember, true, "NonMemberDashboardPage")]
	public async Task SignedInMemberGoesToOnboardingNonMemberDashboardOrDashboard(string mpi, string role, bool onboarding, string route)
	{
		var login = Login(mpi, role, onboarding);

		await login.SignInCommand.ExecuteAsync(null);

		Assert.Equal([route], _navigation.Routes);
		// Both background steps must have run, and no error, not-ready or loading state may
		// remain.
		Assert.True(_jobs.SessionStarted && _jobs.DeviceRegistered);
		Assert.False(login.ShowApiError || login.AccountNotReady || login.IsLoading);
	}

	[Fact]
	public async Task CriticalUpdateStopsAtTheMaintenancePage()
	{
		// With the app reporting version 0.9.0, the test expects the version check to send the
		// member to the maintenance page as a critical update before any session starts.
		var login = Login("100268882", RoleConstants.Member, false, version: "0.9.0");

		await login.SignInCommand.ExecuteAsync(null);

		Assert.Equal(["MaintenancePage"], _navigation.Routes);
		Assert.Equal(MaintenancePageType.CriticalUpdateNeccessary, _navigation.Parameters[NavigationParametersConstants.MaintenancePageType]);
		Assert.False(_jobs.SessionStarted);
	}

	[Fact]
	public async Task MemberWithoutRecordsSeesAccountNotReady()
	{
		// This ID has no records on the backend, and the test expects no navigation, the
		// AccountNotReady flag and no session.
		var login = Login("M999999999", RoleConstants.Member, false);

		await login.SignInCommand.ExecuteAsync(null);

		Assert.Empty(_navigation.Routes);
		Assert.True(login.AccountNotReady);
		Assert.False(_jobs.SessionStarted);
	}

	/// <summary>
	/// Each non-success result has its own outcome: MfaError routes to MFAErrorPage without an API
	/// error, Failed sets ShowApiError without a route, and Canceled does neither.
	/// </summary>
	[Theory]
	[InlineData(B2CAuthenticationResult.MfaError, "MFAErrorPage", false)]
	[InlineData(B2CAuthenticationResult.Failed, null, true)]
	[InlineData(B2CAuthenticationResult.Canceled, null, false)]
	public async Task FailedSignInShowsItsError(B2CAuthenticationResult result, string? route, bool apiError)
	{
		var login = Login("100268882", RoleConstants.Member, false, result: result);

		await login.SignInCommand.ExecuteAsync(null);

		// The conditional picks an empty or a one-route list, so each case checks that at most one
		// navigation happened.
		Assert.Equal(route is null ? [] : [route], _navigation.Routes);
		Assert.Equal(apiError, login.ShowApiError);
	}

	/// <summary>The app's services signed in as the named member, against the backend stand-in.</summary>
	private async Task<(SignedIn Auth, MemberPortalClient Portal, ConfigService Config, FamilyService Family)> SignedInServices(string mpi, string role)
	{
		var auth = new SignedIn(mpi, role, B2CAuthenticationResult.Success);
		// Unlike Login, this signs in at once, so the portal handler already has a token before
		// the first request.
		await auth.SignInAsync();
		var portal = new MemberPortalClient(new HttpClient(new AuthenticationHandler(auth) { InnerHandler = new HttpClientHandler() })
			{ BaseAddress = new Uri($"http://127.0.0.1:{backend.Port}/memberportal/") }, NullLogger<MemberPortalClient>.Instance);
		var configHttp = new HttpClient { BaseAddress = new Uri($"http://127.0.0.1:{backend.Port}/config/") };
		configHttp.DefaultRequestHeaders.Add("Ocp-Apim-Subscription-Key", "local-dev-key");
		var config = new ConfigService(new ConfigApiClient(configHttp), new ConfigurationBuilder().Build(), NullLogger<ConfigService>.Instance);
		return (auth, portal, config, new FamilyService(new DataServiceTests.NoAnalytics(), NullLogger<FamilyService>.Instance, new(() => portal), Mapper));
	}

	[Fact]
	public async Task JanesDashboardHasATabPerPlanTypeOfHerFamily()
	{
		var (auth, portal, config, family) = await SignedInServices("100268882", RoleConstants.Member);
		var services = new Microsoft.Extensions.DependencyInjection.ServiceCollection();
		// Calls each factory once with a null provider only to read the view's concrete type,
		// which becomes the service type of a transient registration using that same factory.
		foreach (var lazyView in new Func<IServiceProvider, object>[] { sp => new Views.HomeLazyView(sp), sp => new Views.MedicalLazyView(sp), sp => new Views.PharmacyLazyView(sp),
			sp => new Views.DentalLazyView(sp), sp => new Views.VisionLazyView(sp), sp => new Views.WellBeingLazyView(sp), sp => new Views.WellBeingMedicareLazyView(sp), sp => new Views.ChphohLazyView(sp) })
			Microsoft.Extensions.DependencyInjection.ServiceCollectionServiceExtensions.AddTransient(services, lazyView(null!).GetType(), lazyView);
		var analytics = new DataServiceTests.NoAnalytics();
		// The built provider is how the dashboard resolves the lazy view for each tab it creates.
		var dashboard = new DashboardViewModel(Microsoft.Extensions.DependencyInjection.ServiceCollectionContainerBuilderExtensions.BuildServiceProvider(services), null!, config,
			new SecureMessageService(analytics, NullLogger<SecureMessageService>.Instance, portal, Mapper), auth, null!, _navigation, family, analytics,
			new TestableLogger<DashboardViewModel>(NullLogger<DashboardViewModel>.Instance));

		await dashboard.InitializeAsync();

		// Of the eight registered lazy views, the test expects six tabs in this order for this
		// member, with no Medicare well-being tab and no Chphoh tab.
		Assert.Equal(["tab_Dashboard_Home", "tab_Dashboard_Medical", "tab_Dashboard_Pharmacy", "tab_Dashboard_Dental", "tab_Dashboard_Vision", "tab_Dashboard_WellBeing"],
			dashboard.TabItems.Select(t => t.AutomationId));
		Assert.IsType<Views.WellBeingLazyView>(dashboard.TabItems[^1].LazyView);
		Assert.Same(dashboard.TabItems[0], dashboard.SelectedTabItem);
		Assert.True(dashboard.IsTabBarVisible);
		Assert.False(dashboard.ShowApiError || dashboard.IsLoading);
	}

	[Fact]
	public async Task NonMemberSamGetsTheVitalityDashboard()
	{
		// Sets the process-wide dispatcher provider to Inline, so dispatched work runs
		// synchronously, and it stays set after this test.
		DispatcherProvider.SetCurrent(new Inline());
		var login = Login("M200000002", RoleConstants.NonMember, true);
		await login.SignInCommand.ExecuteAsync(null);
		Assert.Equal(["NonMemberDashboardPage"], _navigation.Routes);
		// Signs the same non-member in a second time to get a FamilyService, because Login does
		// not expose the services it builds.
		var (_, _, _, family) = await SignedInServices("M200000002", RoleConstants.NonMember);
		var dashboard = new NonMemberDashboardViewModel(null!, _navigation, family, new DataServiceTests.NoAnalytics(),
			new TestableLogger<NonMemberDashboardViewModel>(NullLogger<NonMemberDashboardViewModel>.Instance));

		await dashboard.InitializeAsync();
		await dashboard.OpenVitalityCommand.ExecuteAsync(null);

		Assert.Equal(["vitality_search", "vitality_goals", "vitality_rewards"], dashboard.VitalityInformations.Select(v => v.ImageName));
		Assert.Equal("BaseWebViewPage", _navigation.Routes[^1]);
		Assert.Equal(BaseWebViewViewModel.BaseWebViewPageType.Vitality, _navigation.Parameters["BaseWebViewPageType"]);
	}

	[Fact]
	public async Task OnboardingStepsFollowWhatOnboardingLoadedForJane()
	{
		// Suppression flags are read after loading, so the expected routes and step counts follow
		// the backend's data rather than fixed values.
		var (auth, family, onboarding) = await Onboarding();
		var analytics = new DataServiceTests.NoAnalytics();
		Assert.True(await onboarding.LoadOnboardingData(await family.GetFamilyAsync()));
		// ID card loading goes on after LoadOnboardingData returns, so this polls every 20 ms;
		// there is no timeout, and a flag that never clears hangs the test.
		while (onboarding.IsIdCardLoading)
			await Task.Delay(20);
		var (skipsKeyBenefits, skipsIdCard, skipsPcp) = (onboarding.ShouldSuppressKeyBenefits, onboarding.ShouldSuppressIdCard, onboarding.ShouldSuppressSelectPCP);
		var logger = new TestableLogger<OnboardingViewModelBase>(NullLogger<OnboardingViewModelBase>.Instance);
		var four = new OnboardingViewModelFour(analytics, null!, family, _navigation, logger, auth, null!, onboarding);
		var five = new OnboardingViewModelFive(analytics, null!, family, _navigation, logger, auth, null!, onboarding);
		var six = new OnboardingViewModelSix(analytics, null!, family, _navigation, logger, auth, null!, onboarding);

		// Each step is initialized before its Next command, in order four, five, six, and then six
		// also skips.
		foreach (var step in new OnboardingViewModelBase[] { four, five, six })
		{
			await step.InitializeAsync();
			await step.NextStepCommand.ExecuteAsync(null);
		}
		await six.SkipForNowCommand.ExecuteAsync(null);

		Assert.Equal(onboarding.IdCardInformation?.Any(c => c.IsActive) != true, four.ShowNoIdCard);
		// Four's Next goes to page five. Five's Next goes to the dashboard when PCP is suppressed,
		// otherwise to page six. Six's Next opens SelectPCPPage, and its Skip returns to the
		// dashboard.
		Assert.Equal(["OnboardingPageFive", skipsPcp ? "//LoginPage/DashboardPage" : "OnboardingPageSix", "//LoginPage/DashboardPage/SelectPCPPage", "//LoginPage/DashboardPage"],
			_navigation.Routes);
		// For example, with key benefits suppressed and the ID card not suppressed, the total is 6
		// - 1 - 0 = 5, giving current steps 3, 4 and 5.
		Assert.Equal((skipsKeyBenefits ? 3 : 4, six.TotalSteps - 1, six.TotalSteps), (four.CurrentStep, five.CurrentStep, six.CurrentStep));
		Assert.Equal(6 - (skipsKeyBenefits ? 1 : 0) - (skipsIdCard ? 1 : 0), six.TotalSteps);
	}

	[Fact] // a family without a medical plan has no ID card step; the rest of onboarding still loads
	public async Task OnboardingWithoutAMedicalPlanSkipsOnlyTheIdCardStep()
	{
		var (_, family, onboarding) = await Onboarding();
		var jane = await family.GetFamilyAsync();
		// Drops every plan whose ProductCat is "M", then expects only the ID card step to be
		// suppressed while profile settings still load.
		jane.Plans = jane.Plans.Where(p => p.ProductCat != "M").ToList();

		Assert.True(await onboarding.LoadOnboardingData(jane));
		Assert.True(onboarding.ShouldSuppressIdCard);
		Assert.NotNull(onboarding.ProfileSettings);
	}

	private async Task<(SignedIn Auth, FamilyService Family, OnboardingService Onboarding)> Onboarding()
	{
		var (auth, portal, config, family) = await SignedInServices("100268882", RoleConstants.Member);
		var analytics = new DataServiceTests.NoAnalytics();
		return (auth, family, new OnboardingService(analytics, auth, NullLogger<OnboardingService>.Instance, new(() => portal), new Preferences(), config,
			new WellBeingService(analytics, NullLogger<WellBeingService>.Instance, new(() => portal), Mapper), family,
			new ProfileAndSettingsService(analytics, NullLogger<ProfileAndSettingsService>.Instance, new(() => portal), Mapper)));
	}

	/// <summary>The B2C step's outcome for the named member: on success the member and a token naming them.</summary>
	private sealed class SignedIn(string mpi, string role, B2CAuthenticationResult result) : IBradenoAuthenticationService
	{
		/// <summary>
		/// Set only by a SignInAsync call whose result is Success; every other result leaves it
		/// null.
		/// </summary>
		public Services.Abstractions.ServiceModels.ILoggedInUser? CurrentlyLoggedInUser { get; private set; }
		public TimeSpan SSORefreshTimeSpan => TimeSpan.Zero;

		public Task<B2CAuthenticationResult> SignInAsync()
		{
			if (result == B2CAuthenticationResult.Success)
				CurrentlyLoggedInUser = new LoggedInUser { Patient = mpi, Role = role };
			return Task.FromResult(result);
		}

		/// <summary>
		/// Serializes a token holding a single "patient" claim and parses the text back into a
		/// token object; it returns null while no user is signed in.
		/// </summary>
		public Task<JwtSecurityToken?> GetAuthenticationToken() => Task.FromResult<JwtSecurityToken?>(CurrentlyLoggedInUser == null ? null
			: new JwtSecurityToken(new JwtSecurityTokenHandler().WriteToken(new JwtSecurityToken(claims: [new System.Security.Claims.Claim("patient", mpi)]))));

		public Task<bool> IsLoggedIn() => Task.FromResult(CurrentlyLoggedInUser != null);
		/// <summary>
		/// Members outside sign-in and token reads throw NotSupportedException, so any call to them
		/// fails the test.
		/// </summary>
		public Task<bool> SignOutAsync(bool removeAccount = true, bool setIsLoggedInToFalse = true, bool logOutOfBrowserSession = false) => throw new NotSupportedException();
		public Task<B2CAuthenticationResult> RegisterAsync() => throw new NotSupportedException();
		public Task<string?> GetReAuthenticationUrl(bool forceRefresh = false) => throw new NotSupportedException();
		/// <summary>
		/// Returns false instead of throwing, so a biometric eligibility check just reports the
		/// member as ineligible.
		/// </summary>
		public Task<bool> IsEligibleForBiometricSignInAsync() => Task.FromResult(false);
		public Task<BiometricStatus> GetBiometricStatusAsync() => throw new NotSupportedException();
		public Task<B2CAuthenticationResult> SignInBiometricAsync() => throw new NotSupportedException();
		public Task<B2CAuthenticationResult> ExecuteBiometricsMFAChallenge(JwtSecurityTokenWrapper jwt) => throw new NotSupportedException();
	}

	private sealed class Navigation : INavigationService
	{
		public List<string> Routes { get; } = [];
		public string? CurrentPath => Routes.LastOrDefault();
		public IDictionary<string, object> Parameters { get; private set; } = new Dictionary<string, object>();

		public Task GoToAsync(string route, IDictionary<string, object>? routeParameters = null, string? currentShellPath = null)
		{
			Routes.Add(route);
			// A call without parameters keeps the previous ones, so Parameters always holds those
			// of the last navigation that supplied any.
			Parameters = routeParameters ?? Parameters;
			return Task.CompletedTask;
		}

		/// <summary>
		/// A pop is recorded as the route "..".
		/// </summary>
		public Task PopAsync(IDictionary<string, object>? routeParameters = null) => GoToAsync("..", routeParameters);
	}

	/// <summary>The session's background jobs, recording that they were started.</summary>
	private sealed class Jobs : IBackgroundService, IPushNotificationService, IMedicaidRecertRemindersService
	{
		public bool SessionStarted { get; private set; }
		public bool DeviceRegistered { get; private set; }
		public bool IsSessionActive => SessionStarted;
		public void StartSession() => SessionStarted = true;
		public void StopSession() => SessionStarted = false;
		public string? Token { get; set; }
		public string? InstallationId { get; set; }
		/// <summary>
		/// The assignment inside FromResult sets the flag and returns true.
		/// </summary>
		public Task<bool> RegisterDeviceAsync() => Task.FromResult(DeviceRegistered = true);
		public Task ShowRecertReminder(CancellationToken cancellationToken) => Task.CompletedTask;
	}

	/// <summary>Runs dispatched work at once on the calling thread (the spans of the Vitality title need a dispatcher).</summary>
	private sealed class Inline : IDispatcher, IDispatcherProvider
	{
		public bool IsDispatchRequired => false;
		public bool Dispatch(Action action) { action(); return true; }
		/// <summary>
		/// Runs the action at once and ignores the delay.
		/// </summary>
		public bool DispatchDelayed(TimeSpan delay, Action action) { action(); return true; }
		public IDispatcherTimer CreateTimer() => throw new NotSupportedException();
		public IDispatcher GetForCurrentThread() => this;
	}

	private sealed class Online : IConnectivity
	{
		public IEnumerable<ConnectionProfile> ConnectionProfiles => [ConnectionProfile.WiFi];
		public NetworkAccess NetworkAccess => NetworkAccess.Internet;
		/// <summary>
		/// The empty accessors drop subscribers, so no connectivity change is ever raised and
		/// access always reads as Internet over WiFi.
		/// </summary>
		public event EventHandler<ConnectivityChangedEventArgs>? ConnectivityChanged { add { } remove { } }
	}

	private sealed class Preferences : Dictionary<string, object?>, IPreferences
	{
		/// <summary>
		/// sharedName is ignored by every member, so all keys share this one dictionary.
		/// </summary>
		public bool ContainsKey(string key, string? sharedName = null) => base.ContainsKey(key);
		public void Remove(string key, string? sharedName = null) => base.Remove(key);
		public void Clear(string? sharedName = null) => base.Clear();
		public void Set<T>(string key, T value, string? sharedName = null) => this[key] = value;
		/// <summary>
		/// Casts the stored object to T; a null stored value comes back as default, and a value of
		/// another type throws InvalidCastException.
		/// </summary>
		public T Get<T>(string key, T defaultValue, string? sharedName = null) => TryGetValue(key, out var value) ? (T)value! : defaultValue;
	}

	private sealed class Version(string current) : IVersionTrackingService
	{
		/// <summary>
		/// Never reports a first launch, and its version history holds only the given version, with
		/// the previous version and build null.
		/// </summary>
		public bool IsFirstLaunchEver => false;
		public bool IsFirstLaunchForCurrentVersion => false;
		public bool IsFirstLaunchForCurrentBuild => false;
		public string CurrentVersion => current;
		public string CurrentBuild => "1";
		public string PreviousVersion => null!;
		public string PreviousBuild => null!;
		public string Platform => "Android";
		public IEnumerable<string> VersionHistory => [current];
		public IEnumerable<string> BuildHistory => ["1"];
		public bool IsFirstLaunchForBuild(string build) => false;
		public bool IsFirstLaunchForVersion(string version) => false;
		public bool IsSandboxInstall() => false;
		public string GetAppVersion() => current;
	}
}
