/*
 * DataBackendFixture starts BackendServer once per test class on a free loopback port, and the
 * tests run the app's data services and ConfigService over HTTP against it. Portal builds the
 * member portal client with its handler chain, ending in a CountingHandler placed below the cache,
 * so _requests counts only requests that actually reach the backend; the caching tests depend on
 * this. Family, Claims, Nations and WellBeing each build a service on a new chain for the given
 * MPI, where a null MPI means no token. NoAnalytics and WellBeing are internal so other test
 * classes in the assembly can reuse them.
 */
using System.IdentityModel.Tokens.Jwt;
using System.Net;
using System.Net.Sockets;
using AutoMapper;
using Bradadex.Backend;
using Bradadex.Common;
using Bradadex.Config.Api.Client;
using Bradadex.Config.Api.Client.Abstractions;
using Bradadex.Member.Mobile.Mappers;
using Bradadex.Member.Mobile.Messages;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Authentication;
using Bradadex.Member.Mobile.Services.Authentication.Biometrics;
using Bradadex.Member.Mobile.Services.Authorization;
using Bradadex.Member.Mobile.Services.Cache;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Member.Mobile.Services.Files;
using Bradadex.Services.MemberPortalApi;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Logging.Abstractions;
using Microsoft.Maui.Storage;
using Bradadex.Member.Mobile.Services.Abstractions.ServiceModels.Authentication;

namespace Bradadex.Member.Mobile.Tests;

/// <summary>Starts the backend stand-in once on a free port for the data service tests.</summary>
public sealed class DataBackendFixture : IDisposable
{
	public DataBackendFixture()
	{
		// Port 0 lets the OS pick a free port; it is read and the listener stopped so
		// BackendServer can bind that port.
		var listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		Port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		App = BackendServer.Start(Port);
	}

	public int Port { get; }
	public WebApplication App { get; }

	/// <summary>
	/// Blocks on StopAsync because Dispose is synchronous.
	/// </summary>
	public void Dispose() => App.StopAsync().GetAwaiter().GetResult();
}

/// <summary>
/// The app's FamilyService, ClaimService and ConfigService through the real MemberPortalClient and
/// ConfigApiClient, against the backend stand-in. The member portal client's handlers are chained
/// in MauiProgram's order (authentication, authorization, cache); the endpoint handler is tested
/// alone, since the stand-in's config names its fixed port.
/// </summary>
public class DataServiceTests(DataBackendFixture backend) : IClassFixture<DataBackendFixture>
{
	private const string Jane = "100268882";
	private static readonly IMapper Mapper = new MapperConfiguration(cfg => cfg.AddMaps(typeof(FamilyProfile).Assembly)).CreateMapper();

	/// <summary>
	/// A fresh test class instance per test means the count starts at 0 for every test.
	/// </summary>
	private int _requests;

	private ConfigService Config(string key = "local-dev-key")
	{
		var http = new HttpClient { BaseAddress = new Uri($"http://127.0.0.1:{backend.Port}/config/") };
		http.DefaultRequestHeaders.Add("Ocp-Apim-Subscription-Key", key);
		// FileSizeLimit comes only from these local settings, and the rejected-key test shows it
		// still reads 10 when the remote config is refused.
		var appSettings = new ConfigurationBuilder().AddInMemoryCollection(new Dictionary<string, string?> { ["Settings:FileSizeLimit"] = "10" }).Build();
		return new ConfigService(new ConfigApiClient(http), appSettings, NullLogger<ConfigService>.Instance);
	}

	/// <summary>The member portal client as the app builds it, signed in as the member with this MPI (none: signed out).</summary>
	private MemberPortalClient Portal(string? mpi)
	{
		// Outermost first: AuthenticationHandler, then AuthorizationHandler, then the cache, then
		// the counter. Each chain gets its own new CacheProvider.
		var chain = new AuthenticationHandler(new TokenSource(mpi))
		{
			InnerHandler = new AuthorizationHandler(NullLogger<AuthorizationHandler>.Instance, new MessengerWrapper())
			{
				InnerHandler = new InMemoryCacheHandler(new CacheProvider(), new DefaultCacheKeysProvider())
				{
					InnerHandler = new CountingHandler(() => _requests++) { InnerHandler = new HttpClientHandler() },
				},
			},
		};
		return new MemberPortalClient(new HttpClient(chain) { BaseAddress = new Uri($"http://127.0.0.1:{backend.Port}/memberportal/") }, NullLogger<MemberPortalClient>.Instance);
	}

	/// <summary>
	/// The lambda builds a full portal chain for the service, so each service instance has its own
	/// cache.
	/// </summary>
	private FamilyService Family(string? mpi) => new(new NoAnalytics(), NullLogger<FamilyService>.Instance, new(() => Portal(mpi)), Mapper);
	private ClaimService Claims(string? mpi) => new(new NoAnalytics(), NullLogger<ClaimService>.Instance, Portal(mpi), Mapper, null!);
	private NationsService Nations(string? mpi) => new(new NoAnalytics(), NullLogger<NationsService>.Instance, Portal(mpi), Mapper);
	/// <summary>
	/// Internal because WellBeingClaimTests reaches it through a DataServiceTests instance.
	/// </summary>
	internal WellBeingService WellBeing(string? mpi) => new(new NoAnalytics(), NullLogger<WellBeingService>.Instance, new(() => Portal(mpi)), Mapper);

	[Fact]
	public async Task FamilyAndPlansLoadForJane()
	{
		var service = Family(Jane);

		var family = await service.GetFamilyAsync();
		// The subscriber's name, group number and subscriber flag are compared in one tuple.
		Assert.Equal(("Jane", "100245", true), (family.FirstName, family.GroupNumber, family.IsSubscriber));
		Assert.Equal("Leo", Assert.Single(family.FamilyMembers).FirstName);
		// Plans are expected in this order: Medical, then Dental, then Vision.
		Assert.Equal(["Medical", "Dental", "Vision"], family.Plans.Select(p => p.ProductCatDesc));
		Assert.Equal(PlanStatus.Active, family.MedicalPlanStatus);
		Assert.True(service.CanMemberAccessDrugCostPharmacySearch(family));
		Assert.False(service.ShouldMemberSeePcpCard(family));

		Assert.Equal(FamilyResultStatus.Success, (await service.GetFamilyResultAsync()).Status);
		Assert.Equal(["Jane", "Leo"], (await service.GetPlanBenefitsAsync()).MemberInformation.Select(m => m.FirstName));
		// The medical guide comes back as raw bytes; only the first four are decoded as ASCII and
		// checked.
		Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString((await service.GetMemberMedicalGuideAsync(family))[..4]));
	}

	[Fact]
	public async Task FamilyIsCachedUntilAForcedUpdate()
	{
		var service = Family(Jane);

		await service.GetFamilyAsync();
		await service.GetFamilyAsync();
		// The second call sends no request, whether the service or the handler cache answers it.
		Assert.Equal(1, _requests);

		// forceUpdate goes to the backend again, raising the count to 2.
		Assert.Equal("Jane", (await service.GetFamilyAsync(forceUpdate: true)).FirstName);
		Assert.Equal(2, _requests);
	}

	[Fact]
	public async Task HeartbeatIsNeverAnsweredFromTheCache()
	{
		var portal = Portal(Jane);

		// Both heartbeat calls reach the backend, so this route is not answered from the cache.
		await portal.HealthCheckAuthenticatedAsync("200");
		await portal.HealthCheckAuthenticatedAsync("200");
		Assert.Equal(2, _requests);
	}

	/// <summary>
	/// All types give 7 claims without pended ones and 8 with them; the Dental filter gives 1.
	/// </summary>
	[Theory]
	[InlineData(ClaimsConstants.ClaimTypeFilter.AllTypes, false, 7)]
	[InlineData(ClaimsConstants.ClaimTypeFilter.AllTypes, true, 8)]
	[InlineData(ClaimsConstants.ClaimTypeFilter.Dental, false, 1)]
	public async Task ClaimsOfJanesFamily(ClaimsConstants.ClaimTypeFilter type, bool includePended, int count)
	{
		// The window runs from two years back to 30 days ahead, computed from today when the test
		// runs.
		var claims = (await Claims(Jane).GetClaims(DateTime.Today.AddYears(-2), DateTime.Today.AddDays(30), type, includePended)).ToList();

		Assert.Equal(count, claims.Count);
		// Claims are expected newest first by DateOfClaim.
		Assert.Equal(claims.OrderByDescending(c => c.DateOfClaim), claims);
		if (type == ClaimsConstants.ClaimTypeFilter.AllTypes)
			Assert.Contains(claims, c => c.MemberId == "B100245302");
	}

	[Fact]
	public async Task ClaimDetailAddsTheServiceLines()
	{
		var service = Claims(Jane);
		// Takes the first medical claim in the last two years as the input for the detail call.
		var summary = (await service.GetClaims(DateTime.Today.AddYears(-2), DateTime.Today, ClaimsConstants.ClaimTypeFilter.Medical)).First();

		var claim = await service.GetClaimDetailAsync(summary);

		Assert.Equal((summary.ClaimId, summary.ProviderName), (claim!.ClaimId, claim.ProviderName));
		Assert.NotEmpty(claim.ClaimLines);
		// An id the backend does not know returns null, not an exception.
		Assert.Null(await service.GetClaimDetailAsync(new ClaimSummary { ClaimId = "NO-SUCH-CLAIM" }));
	}

	/// <summary>
	/// A null MPI sends no token; an MPI unknown to the backend sends a token for no member. Both
	/// cases are expected to give the same empty results.
	/// </summary>
	[Theory]
	[InlineData(null)]
	[InlineData("M999999999")]
	public async Task NoOrUnknownMemberGetsNothing(string? mpi)
	{
		var family = Family(mpi);

		Assert.Null(await family.GetFamilyAsync());
		Assert.Equal(FamilyResultStatus.Failed, (await family.GetFamilyResultAsync()).Status);
		// Plan info is an empty list here, while the family and the claims are null.
		Assert.Empty(await family.GetPlanInfoMinified(true));
		Assert.Null(await Claims(mpi).GetClaims(DateTime.Today.AddYears(-1), DateTime.Today, ClaimsConstants.ClaimTypeFilter.AllTypes));
	}

	[Fact]
	public async Task IdCardsOfJanesFamilyComeWithTheirImages()
	{
		var cards = (await Family(Jane).GetIdCardsAsync(["M", "V"])).ToList();

		// Cards come back grouped by member, the subscriber's first, each with a card type and
		// member id.
		Assert.Equal([("Medical", "B100245301"), ("Vision", "B100245301"), ("Medical", "B100245302")], cards.Select(c => (c.CardType, c.MemberId)));
		// Every card carries the group number and two documents.
		Assert.All(cards, c => Assert.Equal(("100245", 2), (c.GroupNumber, c.Documents.Count())));
		Assert.Equal("image/png", cards[0].Documents.First().MediaType);
		Assert.Equal(0x89, cards[0].Documents.First().Payload[0]);
	}

	[Theory]
	[InlineData(false, 5)]
	[InlineData(true, 4)]
	public async Task PlanYearsOfJanesFamily(bool filterByClaimTypes, int count)
	{
		var plans = await Family(Jane).GetPlanInfoMinified(filterByClaimTypes);

		// Five plan-year entries unfiltered; the claim-type filter removes the single Vision one,
		// leaving four.
		Assert.Equal(count, plans.Count);
		Assert.Equal(filterByClaimTypes, plans.OfType<MemberPlanInfo>().All(p => p.ProductCatDesc != "Vision"));
		var lastYear = Assert.Single(plans, p => p.IsCurrentPlanYear == false);
		// The year is taken from the clock at run time; BeginDate is nullable, hence ?.Year.
		Assert.Equal(DateTimeOffset.Now.Year - 1, lastYear.BeginDate?.Year);
	}

	[Fact]
	public async Task NationsPursesOfJane()
	{
		var balances = (await Nations(Jane).GetNationsBalanceAsync()).ToList();

		Assert.Equal([ExpenseType.OTC, ExpenseType.Grocery, ExpenseType.Dental], balances.Select(b => b.ExpenseTypeForBenefitType));
		// Index 2 is the Dental purse, with 500 deposited and 120 spent.
		Assert.Equal((500d, 120d), (balances[2].DepositAmount, balances[2].AmountSpent));
		// This MPI belongs to a non-member in these tests, and gets null.
		Assert.Null(await Nations("M200000002").GetNationsBalanceAsync());
	}

	[Theory]
	[InlineData(7, new[] { "NT5001" })]
	[InlineData(30, new[] { "NT5001", "NT5002", "NT5003" })]
	[InlineData(90, new[] { "NT5001", "NT5002", "NT5003", "NT5004", "NT5005" })]
	public async Task NationsTransactionsOfThePastDays(int days, string[] ids)
	{
		// Dates go out as yyyy-MM-dd strings. A 7-day window ending today gives one transaction,
		// 30 days three and 90 days all five, so each wider window adds older ones after the
		// newer.
		var transactions = (await Nations(Jane).GetNationsTransactionsAsync(DateTime.Today.AddDays(-days).ToString("yyyy-MM-dd"), DateTime.Today.ToString("yyyy-MM-dd"))).ToList();

		Assert.Equal(ids, transactions.Select(t => t.TransactionId));
		// NT5002 is expected declined, NT5005 a benefit load, and every other transaction
		// approved.
		Assert.All(transactions, t => Assert.Equal(t.TransactionId switch { "NT5002" => TransactionStatus.Declined, "NT5005" => TransactionStatus.BenefitLoad, _ => TransactionStatus.Approved }, t.Status));
	}

	[Fact]
	public async Task WellBeingReimbursementsOfJanePerPlanYear()
	{
		var reimbursement = (await WellBeing(Jane).GetWellbeingReimbursementAsync()).Value!;

		Assert.True(reimbursement.EligibleForFinicalReimbursement);
		// Two plan years: the current one not at its limit with 100 remaining, the other at its
		// limit with 0. A null remaining amount becomes -1, so it cannot pass as 0.
		Assert.Equal([(true, false, 100d), (false, true, 0d)], reimbursement.ReimbursementInfo.Select(i => (i.isCurrentYear == true, i.IsReimbursementLimitReached, i.ReimbursementRemainingAmount ?? -1)));
		Assert.Equal("150", (await WellBeing(Jane).GetWellBeingInfoAsync())!.ReimbursementValue);
	}

	[Fact]
	public async Task CustomerCarePhoneNumberComesFromThePortal()
	{
		var service = new CustomerCareService(new NoAnalytics(), NullLogger<CustomerCareService>.Instance, Portal(Jane), Mapper);

		Assert.Equal("1-800-555-0142", await service.GetCustomerCarePhoneNumberAsync());
	}

	[Fact]
	public async Task MissingFamilyOrPlanGivesNoGuide()
	{
		var service = Family(Jane);

		// Both a null family and a plan id the backend does not know are expected to give null.
		Assert.Null(await service.GetMemberMedicalGuideAsync(null!));
		Assert.Null(await service.GetMemberMedicalGuideAsync(new Family { Plans = [new Models.MemberPlan { ProductCatDesc = "Medical", ProductId = "NO-SUCH-PLAN" }] }));
	}

	[Fact]
	public void SettingsAndFlagsComeFromTheRemoteConfig()
	{
		// Values are read without awaiting LoadConfigurationAsync, so the test expects them to be
		// available once the service is constructed.
		var config = Config();

		Assert.Equal("http://127.0.0.1:5080/memberportal/", config.GetSettingValue<string>("MemberPortalApiEndpoint"));
		Assert.Equal("$15", config.GetSettingValue<string>("MenopauseCareCostShare"));
		Assert.Equal("$0", config.GetSettingValue<string>("SYTANIXCostShare"));
		Assert.Equal(5000, config.GetSettingValue<int>("SnackBarTimeout"));
		Assert.Equal("btnPaymentDone", config.GetSettingValue<PaymentsConfig>("PaymentsConfig").PaymentDoneButtonId1);
		// The string "10" from local settings is read as the float 10.
		Assert.Equal(10f, config.GetSettingValue<float>("FileSizeLimit"));
		// An unknown setting gives null and an unknown feature gives false, with no exception.
		Assert.Null(config.GetSettingValue<string>("NoSuchSetting"));

		Assert.True(config.GetFeatureValue("VirtualCare"));
		Assert.True(config.GetFeatureValue("CHPPostLogin"));
		Assert.False(config.GetFeatureValue("PushNotificationEnabled"));
		Assert.False(config.GetFeatureValue("AppStoreReviews"));
		Assert.False(config.GetFeatureValue("NoSuchFeature"));
	}

	[Fact]
	public async Task RejectedConfigKeyLeavesAppSettingsAndFlagsOff()
	{
		var config = Config("wrong-key");

		// A wrong subscription key makes loading fail: remote settings read null and flags read
		// false, while local app settings still apply.
		Assert.False(await config.LoadConfigurationAsync());
		Assert.Null(config.GetSettingValue<string>("MemberPortalApiEndpoint"));
		Assert.Equal(10f, config.GetSettingValue<float>("FileSizeLimit"));
		Assert.False(config.GetFeatureValue("VirtualCare"));
	}

	[Fact]
	public async Task EndpointHandlerSendsTheRouteToTheConfiguredEndpoint()
	{
		Uri? sent = null;
		// Respond makes the counting handler answer 200 itself and keep the outgoing URI, so
		// nothing is sent over the network.
		var handler = new MemberPortalApiEndpointHandler(Config(), new MemoryPreferences())
		{
			InnerHandler = new CountingHandler(() => { }) { Respond = request => sent = request.RequestUri },
		};

		await new HttpMessageInvoker(handler).SendAsync(new HttpRequestMessage(HttpMethod.Get, "http://old.invalid/base/get-family?a=1"), default);

		// The host, port and base path are replaced by the configured endpoint, while the last
		// path segment and the query are kept; the endpoint comes from the backend's config, so it
		// is not the fixture's port.
		Assert.Equal("http://127.0.0.1:5080/memberportal/get-family?a=1", sent?.ToString());
	}

	/// <summary>
	/// Calls onSend on every request; without Respond it forwards the request, and with Respond it
	/// calls it and returns an empty 200 response.
	/// </summary>
	private sealed class CountingHandler(Action onSend) : DelegatingHandler
	{
		public Action<HttpRequestMessage>? Respond { get; init; }

		protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
		{
			onSend();
			if (Respond == null)
				return base.SendAsync(request, cancellationToken);
			Respond(request);
			return Task.FromResult(new HttpResponseMessage(HttpStatusCode.OK));
		}
	}

	/// <summary>The sign-in service as far as AuthenticationHandler uses it: an unsigned token naming the member.</summary>
	private sealed class TokenSource(string? mpi) : IBradenoAuthenticationService
	{
		/// <summary>
		/// With no MPI there is no token, so AuthenticationHandler has nothing to attach.
		/// </summary>
		public Task<JwtSecurityToken?> GetAuthenticationToken() => Task.FromResult(mpi == null ? null
			: new JwtSecurityToken(new JwtSecurityTokenHandler().WriteToken(new JwtSecurityToken(claims: [new System.Security.Claims.Claim("patient", mpi)]))));

		public Services.Abstractions.ServiceModels.ILoggedInUser? CurrentlyLoggedInUser => null;
		public TimeSpan SSORefreshTimeSpan => TimeSpan.Zero;
		public Task<AuthenticationConstants.B2CAuthenticationResult> SignInAsync() => throw new NotSupportedException();
		public Task<bool> IsLoggedIn() => Task.FromResult(mpi != null);
		public Task<bool> SignOutAsync(bool removeAccount = true, bool setIsLoggedInToFalse = true, bool logOutOfBrowserSession = false) => throw new NotSupportedException();
		public Task<AuthenticationConstants.B2CAuthenticationResult> RegisterAsync() => throw new NotSupportedException();
		public Task<string?> GetReAuthenticationUrl(bool forceRefresh = false) => throw new NotSupportedException();
		public Task<bool> IsEligibleForBiometricSignInAsync() => throw new NotSupportedException();
		public Task<BiometricStatus> GetBiometricStatusAsync() => throw new NotSupportedException();
		public Task<AuthenticationConstants.B2CAuthenticationResult> SignInBiometricAsync() => throw new NotSupportedException();
		public Task<AuthenticationConstants.B2CAuthenticationResult> ExecuteBiometricsMFAChallenge(JwtSecurityTokenWrapper jwt) => throw new NotSupportedException();
	}

	/// <summary>
	/// Internal so DashboardViewModelTests can reuse it; StartTransaction returns null! and every
	/// other member does nothing.
	/// </summary>
	internal sealed class NoAnalytics : IAnalyticsService
	{
		public Services.TransactionTracer StartTransaction(string name, string operation) => null!;
		public void TrackEvent(string eventName, Dictionary<string, string>? properties = null) { }
		public void UserAuthenticated() { }
		public void UserLoggedOut() { }
	}

	/// <summary>
	/// Backed by a private dictionary; sharedName is ignored, and Get casts the stored object to T.
	/// </summary>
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

/// <summary>
/// A well-being reimbursement claim created through WellBeingService, on a backend of its own so that the claims
/// DataServiceTests reads stay those of the data file.
/// </summary>
public class WellBeingClaimTests(DataBackendFixture backend) : IClassFixture<DataBackendFixture>
{
	[Fact]
	public async Task ACreatedReimbursementClaimGetsItsClaimId()
	{
		// The DataServiceTests instance exists only to reach its WellBeing factory with this
		// class's backend.
		var service = new DataServiceTests(backend).WellBeing("100268882");
		var request = new CreateWellbeingClaimRequestModel
		{
			AcceptTermsAndConditions = true, Category = "Fitness", Cost = 45.5, Date = DateTime.Today.ToString("d"), Description = "Gym membership",
			Signature = "Jane Rivera", Files = [new AttachmentModel { Name = "receipt.pdf", File = [1, 2, 3] }],
		};

		// Creation returns a status URL, and GetClaimIdAsync reads the outcome from it; a new
		// claim gets a current-year id starting with "WB" and no previous-year id.
		var created = (await service.CreateWellbeingClaimAsync(request)).Value;
		var status = (await service.GetClaimIdAsync(created!.StatusUrl)).Value!.Output;

		Assert.True(status.IsSuccessful);
		Assert.StartsWith("WB", status.Data.CurrentYearClaimId);
		Assert.Null(status.Data.PreviousYearClaimId);
		// A request without terms acceptance, description, signature or files is refused: Value is
		// null and Result is not Success.
		var refused = await service.CreateWellbeingClaimAsync(new CreateWellbeingClaimRequestModel { Category = "Fitness", Cost = 10, Date = DateTime.Today.ToString("d") });
		Assert.Null(refused.Value);
		Assert.NotEqual(Bradadex.Member.Mobile.Services.Data.Abstractions.Result.Success, refused.Result);
	}
}
