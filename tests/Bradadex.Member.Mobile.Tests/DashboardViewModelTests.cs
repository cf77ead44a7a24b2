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
	private static readonly IMapper Mapper = new MapperConfiguration(cfg => cfg.AddMaps(typeof(FamilyProfile).Assembly)).CreateMapper();

	private readonly Navigation _navigation = new();
	private readonly Jobs _jobs = new();

	private LoginViewModel Login(string mpi, string role, bool onboarding, string version = "2.0.0", B2CAuthenticationResult result = B2CAuthenticationResult.Success)
	{
		var auth = new SignedIn(mpi, role, result);
		var portal = new MemberPortalClient(new HttpClient(new AuthenticationHandler(auth) { InnerHandler = new HttpClientHandler() })
			{ BaseAddress = new Uri($"http://127.0.0.1:{backend.Port}/memberportal/") }, NullLogger<MemberPortalClient>.Instance);
		var configHttp = new HttpClient { BaseAddress = new Uri($"http://127.0.0.1:{backend.Port}/config/") };
		configHttp.DefaultRequestHeaders.Add("Ocp-Apim-Subscription-Key", "local-dev-key");
		var config = new ConfigService(new ConfigApiClient(configHttp), new ConfigurationBuilder().Build(), NullLogger<ConfigService>.Instance);
		var analytics = new DataServiceTests.NoAnalytics();
		var family = new FamilyService(analytics, NullLogger<FamilyService>.Instance, portal, Mapper);
		var preferences = new Preferences { ["DebugOnboardingEnabledPreference"] = onboarding };
		var onboardingService = new OnboardingService(analytics, auth, NullLogger<OnboardingService>.Instance, portal, preferences, config, null!, family, null!);
		var versioning = new AppVersioningService(analytics, new VersionApiClient($"http://127.0.0.1:{backend.Port}/version/", "local-dev-key", NullLogger<VersionApiClient>.Instance),
			NullLogger<AppVersioningService>.Instance, new Version(version));
		return new LoginViewModel(auth, config, versioning, onboardingService, _jobs, new Lazy<IPushNotificationService>(_jobs), _jobs, new Online(),
			null!, _navigation, family, analytics, new TestableLogger<LoginViewModel>(NullLogger<LoginViewModel>.Instance));
	}

	[Theory]
	[InlineData("M100000001", RoleConstants.Member, true, "OnboardingWelcomePage")]
	[InlineData("M100000001", RoleConstants.Member, false, "//LoginPage/DashboardPage")]
	[InlineData("M200000002", RoleConstants.NonMember, true, "NonMemberDashboardPage")]
	public async Task SignedInMemberGoesToOnboardingNonMemberDashboardOrDashboard(string mpi, string role, bool onboarding, string route)
	{
		var login = Login(mpi, role, onboarding);

		await login.SignInCommand.ExecuteAsync(null);

		Assert.Equal([route], _navigation.Routes);
		Assert.True(_jobs.SessionStarted && _jobs.DeviceRegistered);
		Assert.False(login.ShowApiError || login.AccountNotReady || login.IsLoading);
	}

	[Fact]
	public async Task CriticalUpdateStopsAtTheMaintenancePage()
	{
		var login = Login("M100000001", RoleConstants.Member, false, version: "0.9.0");

		await login.SignInCommand.ExecuteAsync(null);

		Assert.Equal(["MaintenancePage"], _navigation.Routes);
		Assert.Equal(MaintenancePageType.CriticalUpdateNeccessary, _navigation.Parameters[NavigationParametersConstants.MaintenancePageType]);
		Assert.False(_jobs.SessionStarted);
	}

	[Fact]
	public async Task MemberWithoutRecordsSeesAccountNotReady()
	{
		var login = Login("M999999999", RoleConstants.Member, false);

		await login.SignInCommand.ExecuteAsync(null);

		Assert.Empty(_navigation.Routes);
		Assert.True(login.AccountNotReady);
		Assert.False(_jobs.SessionStarted);
	}

	[Theory]
	[InlineData(B2CAuthenticationResult.MfaError, "MFAErrorPage", false)]
	[InlineData(B2CAuthenticationResult.Failed, null, true)]
	[InlineData(B2CAuthenticationResult.Canceled, null, false)]
	public async Task FailedSignInShowsItsError(B2CAuthenticationResult result, string? route, bool apiError)
	{
		var login = Login("M100000001", RoleConstants.Member, false, result: result);

		await login.SignInCommand.ExecuteAsync(null);

		Assert.Equal(route is null ? [] : [route], _navigation.Routes);
		Assert.Equal(apiError, login.ShowApiError);
	}

	/// <summary>The B2C step's outcome for the named member: on success the member and a token naming them.</summary>
	private sealed class SignedIn(string mpi, string role, B2CAuthenticationResult result) : IBradenoAuthenticationService
	{
		public Services.Abstractions.ServiceModels.ILoggedInUser? CurrentlyLoggedInUser { get; private set; }
		public TimeSpan SSORefreshTimeSpan => TimeSpan.Zero;

		public Task<B2CAuthenticationResult> SignInAsync()
		{
			if (result == B2CAuthenticationResult.Success)
				CurrentlyLoggedInUser = new LoggedInUser { Patient = mpi, Role = role };
			return Task.FromResult(result);
		}

		public Task<JwtSecurityToken?> GetAuthenticationToken() => Task.FromResult<JwtSecurityToken?>(CurrentlyLoggedInUser == null ? null
			: new JwtSecurityToken(new JwtSecurityTokenHandler().WriteToken(new JwtSecurityToken(claims: [new System.Security.Claims.Claim("patient", mpi)]))));

		public Task<bool> IsLoggedIn() => Task.FromResult(CurrentlyLoggedInUser != null);
		public Task<bool> SignOutAsync(bool removeAccount = true) => throw new NotSupportedException();
		public Task<B2CAuthenticationResult> RegisterAsync() => throw new NotSupportedException();
		public Task<string?> GetReAuthenticationUrl(bool forceRefresh = false) => throw new NotSupportedException();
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
			Parameters = routeParameters ?? Parameters;
			return Task.CompletedTask;
		}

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
		public Task<bool> RegisterDeviceAsync() => Task.FromResult(DeviceRegistered = true);
		public Task ShowRecertReminder(CancellationToken cancellationToken) => Task.CompletedTask;
	}

	private sealed class Online : IConnectivity
	{
		public IEnumerable<ConnectionProfile> ConnectionProfiles => [ConnectionProfile.WiFi];
		public NetworkAccess NetworkAccess => NetworkAccess.Internet;
		public event EventHandler<ConnectivityChangedEventArgs>? ConnectivityChanged { add { } remove { } }
	}

	private sealed class Preferences : Dictionary<string, object?>, IPreferences
	{
		public bool ContainsKey(string key, string? sharedName = null) => base.ContainsKey(key);
		public void Remove(string key, string? sharedName = null) => base.Remove(key);
		public void Clear(string? sharedName = null) => base.Clear();
		public void Set<T>(string key, T value, string? sharedName = null) => this[key] = value;
		public T Get<T>(string key, T defaultValue, string? sharedName = null) => TryGetValue(key, out var value) ? (T)value! : defaultValue;
	}

	private sealed class Version(string current) : IVersionTrackingService
	{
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
