using System.Net;
using System.Net.Sockets;
using Bradadex.Authentication.Services;
using Bradadex.Backend;
using Bradadex.Device;
using Bradadex.Member.Mobile.Common;
using Bradadex.Member.Mobile.Services.Authentication;
using Bradadex.Member.Mobile.Services.Authentication.Biometrics;
using Bradadex.Member.Mobile.Services.BrowserExtended;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Member.Mobile.ViewModels;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Maui.Storage;
using static Bradadex.Member.Mobile.Services.Authentication.AuthenticationConstants;

namespace Bradadex.Member.Mobile.Tests;

/// <summary>
/// Starts the backend stand-in with its B2C sign-in on the port of the app's AzureB2C settings (one per test run:
/// the port is fixed, so every sign-in test is in SignInFlowTests) and trusts its certificate as the device does.
/// </summary>
public sealed class SignInBackendFixture : IDisposable
{
	public SignInBackendFixture()
	{
		Constants = MobileUtilities.GetAppConfiguration(typeof(LoggedInUser)).GetSection("AzureB2C").Get<B2CConstantsModel>()!;
		// The host's backend stand-in: its sign-in answers on the port of the AzureB2C settings.
		Bradadex.Host.HostedApp.StartBackend();
	}

	public B2CConstantsModel Constants { get; }
	public void Dispose() { }
}

/// <summary>
/// The app's own sign-in (AuthenticationService -> B2CAuthenticationServiceWrapper -> MSAL) against the sign-in
/// stand-in over https, MSAL opening the device's browser, which signs in the named test member.
/// </summary>
[Collection(HostedAppCollection.Name)]
public class SignInFlowTests(SignInBackendFixture backend) : IClassFixture<SignInBackendFixture>
{
	private readonly DeviceBrowser _browser = new(TextWriter.Null);

	/// <summary>The authentication service as MauiProgram.RegisterServices builds it, MSAL opening the device's browser.</summary>
	private AuthenticationService Service(string member)
	{
		_browser.Member = member;
		var wrapper = new B2CAuthenticationServiceWrapper(backend.Constants, new TestableBrowser(_browser));
		return new AuthenticationService(wrapper, new JwtHandler(), new BiometricAuthentication(), new MemoryPreferences(),
			backend.Constants, NullLogger<AuthenticationService>.Instance);
	}

	private static Task<B2CAuthenticationResult> SignIn(AuthenticationService service) => service.SignInAsync().WaitAsync(TimeSpan.FromSeconds(30));

	[Fact]
	public async Task ProfileSignOutClearsTheMemberAndOpensTheLoginPage()
	{
		var service = Service("jane");
		Assert.Equal(B2CAuthenticationResult.Success, await SignIn(service));
		var (navigation, calls) = InfrastructureServiceTests.Fake<INavigationService>.Create();
		var vm = new ProfileViewModel(InfrastructureServiceTests.Fake<IAnalyticsService>.Create().Service, service, InfrastructureServiceTests.Fake<ICommunicationService>.Create().Service,
			InfrastructureServiceTests.Fake<IFamilyService>.Create().Service, navigation, InfrastructureServiceTests.Fake<ITestableLogger<ProfileViewModel>>.Create().Service,
			InfrastructureServiceTests.Fake<IVersionTrackingService>.Create().Service, InfrastructureServiceTests.Fake<IConfigService>.Create().Service, new MemoryPreferences(),
			InfrastructureServiceTests.Fake<IBackgroundService>.Create().Service, InfrastructureServiceTests.Fake<IWebViewService>.Create().Service);

		await vm.LogoutCommand.ExecuteAsync(null);

		Assert.Null(service.CurrentlyLoggedInUser);
		Assert.Null(await service.GetAuthenticationToken());
		Assert.Equal("///LoginPage", calls.Calls.Last(c => c.Name == nameof(INavigationService.GoToAsync)).Args[0]);
	}

	[Fact]
	public async Task MemberSignsInRenewsTheWebSessionAndSignsOut()
	{
		var service = Service("jane");

		Assert.Equal(B2CAuthenticationResult.Success, await SignIn(service));
		var user = service.CurrentlyLoggedInUser!;
		Assert.Equal(("100268882", "Jane", "Rivera", false), (user.Patient, user.FirstName, user.LastName, user.IsNonMember));

		// The web views' session page answers with a new id token for the same member.
		using var client = new HttpClient(new HttpClientHandler { AllowAutoRedirect = false });
		var location = (await client.GetAsync(await service.GetReAuthenticationUrl())).Headers.Location!.ToString();
		Assert.StartsWith("https://jwt.ms/#id_token=", location);
		Assert.Equal("100268882", new JwtHandler().ReadToken(location.Split("id_token=")[1])!.Claims.First(c => c.Type == "patient").Value);

		Assert.True(await service.SignOutAsync());
		Assert.Null(service.CurrentlyLoggedInUser);
		Assert.Null(await service.GetAuthenticationToken());
		Assert.False(await service.IsEligibleForBiometricSignInAsync());
	}

	[Fact]
	public async Task SignedInMemberRenewsSilently()
	{
		var service = Service("jane");
		Assert.Equal(B2CAuthenticationResult.Success, await SignIn(service));
		var first = await service.GetAuthenticationToken();

		// A forced renewal goes to the token endpoint with the refresh token, without the browser.
		_browser.Member = null;
		await service.GetReAuthenticationUrl(forceRefresh: true);
		var renewed = await service.GetAuthenticationToken();

		Assert.NotNull(renewed);
		Assert.NotEqual(first!.RawData, renewed.RawData);
		Assert.Equal("100268882", service.CurrentlyLoggedInUser!.Patient);
	}

	[Fact]
	public async Task NonMemberSignsInAsNonMember()
	{
		var service = Service("sam");

		Assert.Equal(B2CAuthenticationResult.Success, await SignIn(service));
		Assert.Equal(("M200000002", "Sam", true), (service.CurrentlyLoggedInUser!.Patient, service.CurrentlyLoggedInUser.FirstName, service.CurrentlyLoggedInUser.IsNonMember));
	}

	[Fact]
	public async Task UnknownMemberIsNotSignedIn()
	{
		var service = Service("nobody");

		Assert.Equal(B2CAuthenticationResult.Failed, await SignIn(service));
		Assert.Null(service.CurrentlyLoggedInUser);
		Assert.Null(await service.GetAuthenticationToken());
	}

	private sealed class MemoryPreferences : IPreferences
	{
		private readonly Dictionary<string, object?> _values = new();
		public bool ContainsKey(string key, string? sharedName = null) => _values.ContainsKey(key);
		public void Remove(string key, string? sharedName = null) => _values.Remove(key);
		public void Clear(string? sharedName = null) => _values.Clear();
		public void Set<T>(string key, T value, string? sharedName = null) => _values[key] = value;
		public T Get<T>(string key, T defaultValue, string? sharedName = null) => _values.TryGetValue(key, out var value) ? (T)value! : defaultValue;
	}
}
