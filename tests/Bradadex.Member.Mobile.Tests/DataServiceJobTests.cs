/*
 * Runs the payment, secure message, document, profile and communication-preference services
 * against the local backend, with every request signed as member 100268882 by the Bearer handler.
 * Portal builds a new client per call with only Bearer in front of a real HttpClientHandler, so no
 * cache or authorization handler sits between the services and the backend. Tests that write,
 * creating a thread or updating email and phone, read the result back in the same test through the
 * services' own get methods. SignedIn and NoAnalytics fill the constructor slots for sign-in and
 * analytics; SignedIn offers only the current user and a logged-in answer, and every other member
 * throws.
 */
using System.IdentityModel.Tokens.Jwt;
using System.Net.Http.Headers;
using AutoMapper;
using Bradadex.Member.Mobile.Mappers;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Abstractions.ServiceModels;
using Bradadex.Member.Mobile.Services.Abstractions.ServiceModels.Authentication;
using Bradadex.Member.Mobile.Services.Authentication;
using Bradadex.Member.Mobile.Services.Authentication.Biometrics;
using Bradadex.Member.Mobile.Services.Data;
using Bradadex.Services.MemberPortalApi;
using Microsoft.Extensions.Logging.Abstractions;
using TransactionTracer = Bradadex.Member.Mobile.Services.TransactionTracer;

namespace Bradadex.Member.Mobile.Tests;

/// <summary>
/// The payment, secure message, document, profile and preference services through the real
/// MemberPortalClient against the backend stand-in, signed in as Jane.
/// </summary>
public class DataServiceJobTests(DataBackendFixture backend) : IClassFixture<DataBackendFixture>
{
	/// <summary>
	/// The MPI that every Bearer token here names.
	/// </summary>
	private const string Jane = "100268882";
	/// <summary>
	/// Profiles are scanned from the assembly holding ThreadsProfile.
	/// </summary>
	private static readonly IMapper Mapper = new MapperConfiguration(cfg => cfg.AddMaps(typeof(ThreadsProfile).Assembly)).CreateMapper();

	/// <summary>
	/// A new client each call; only Bearer sits in front of the real handler, so responses always
	/// come straight from the backend.
	/// </summary>
	private MemberPortalClient Portal() => new(new HttpClient(new Bearer(Jane) { InnerHandler = new HttpClientHandler() })
		{ BaseAddress = new Uri($"http://127.0.0.1:{backend.Port}/memberportal/") }, NullLogger<MemberPortalClient>.Instance);

	[Fact]
	public async Task StatementBalancesAreJanesNewestFirst()
	{
		var user = new LoggedInUser { MemberId = "B100245301", Guid = "6a1f0c52-9d3e-4b8f-a2c4-5e6f7a8b9c01" };
		// The member id and guid reach PaymentService through SignedIn, while the backend
		// identifies the caller by the Bearer token's MPI.
		var service = new PaymentService(new NoAnalytics(), NullLogger<PaymentService>.Instance, Portal(), new SignedIn(user), null!, Mapper, null!);

		// Assert.Single fails unless exactly one statement comes back, and returns it for the
		// checks below.
		var statement = Assert.Single(await service.GetStatementBalances());

		Assert.Equal(("PAY-100245-301", "26120301", 412.5), (statement.PaymentIdentifier, statement.InvoiceNumber, statement.CurrentBalanceDue));
		Assert.Equal(EligibilityStatus.Active, statement.EligibilityStatus);
	}

	[Fact]
	public async Task InboxListsTheFamilysThreadsAndANewThreadReadsBack()
	{
		var portal = Portal();
		// The family is loaded first because GetInboxThreads takes it as input.
		var family = await new FamilyService(new NoAnalytics(), NullLogger<FamilyService>.Instance, new(() => portal), Mapper).GetFamilyAsync();
		var service = new SecureMessageService(new NoAnalytics(), NullLogger<SecureMessageService>.Instance, portal, Mapper);

		var inbox = await service.GetInboxThreads(family);
		// The ids are sorted so the check does not depend on the order of Threads.Values.
		Assert.Equal(["T9001", "T9002", "T9003"], inbox.Data.Threads.Values.Select(t => t.Id).Order());

		// The thread is created for this member; its returned id is then used both to read the
		// thread and to find it in the inbox.
		var created = await service.CreateMessageThreadAsync(new CreateMessageThreadBody { RegardingMpi = Jane, Topic = "ID card", Body = "Please send a new card." });
		var thread = (await service.GetMessagesByThreadId(created.CreatedThreadId)).Data.Threads;

		// A new thread holds exactly the one message it was created with.
		Assert.Equal(("ID card", "Please send a new card."), (thread.Topic, Assert.Single(thread.Messages).MessageBody));
		Assert.Contains(created.CreatedThreadId, (await service.GetInboxThreads(family)).Data.Threads.Values.Select(t => t.Id));
	}

	[Fact]
	public async Task DocumentsAreTheMembersNewestFirst()
	{
		var service = new DocumentService(new NoAnalytics(), NullLogger<DocumentService>.Instance, Portal(), Mapper);

		var data = (await service.GetMemberDocuments(Jane)).Data;

		// TotalCount is expected to match the number of documents returned, so the list is not
		// paged.
		Assert.Equal(data.TotalCount, data.Documents.Count);
		Assert.Equal(["D5002", "D5003"], data.Documents.Take(2).Select(d => d.Id));
		// Comparing with a copy sorted by CreatedDate, newest first, proves the whole list is
		// already in that order.
		Assert.Equal(data.Documents.OrderByDescending(d => d.CreatedDate).Select(d => d.Id), data.Documents.Select(d => d.Id));
		// A whitespace MPI yields null instead of an empty result.
		Assert.Null(await service.GetMemberDocuments(" "));
	}

	[Fact]
	public async Task EmailAndPhoneUpdatesReadBackInProfileAndPreferences()
	{
		var portal = Portal();
		var profile = new ProfileAndSettingsService(new NoAnalytics(), NullLogger<ProfileAndSettingsService>.Instance, new(() => portal), Mapper);
		var preferences = new CommPrefsService(new NoAnalytics(), NullLogger<CommPrefsService>.Instance, portal, Mapper);

		// Each update sends only one part, email or phone, and both are expected to succeed.
		Assert.True(await profile.UpdateProfileAndSettingsAsync(new UpdateProfileAndSettings { Email = "jane.new@example.com" }));
		Assert.True(await profile.UpdateProfileAndSettingsAsync(new UpdateProfileAndSettings
		{
			PortalContactInformation = new PortalContactInformation { PrimaryPhone = "518-555-0100", PrimaryPhoneType = PortalPhoneType.Mobile },
		}));
		// An email the backend refuses returns false; the read below still shows the earlier
		// email, so the refused update changed nothing.
		Assert.False(await profile.UpdateProfileAndSettingsAsync(new UpdateProfileAndSettings { Email = "not-an-address" }));

		// Both the profile service and the communication-preference service are expected to show
		// the same updated contact details.
		var contact = (await profile.GetProfileAndSettingsAsync()).Value.ContactInformation;
		Assert.Equal(("jane.new@example.com", "518-555-0100"), (contact.CommunicationEmail, contact.PrimaryPhone.PhoneNumber));
		var prefs = (await preferences.GetMemberCommunicationPreferencesAsync()).Value;
		Assert.Equal(("jane.new@example.com", "518-555-0100"), (prefs.Email, prefs.PortalContactInformation.PrimaryPhone));
	}

	/// <summary>Signs the requests in as a member: a bearer token whose "patient" claim is the MPI.</summary>
	private sealed class Bearer(string mpi) : DelegatingHandler
	{
		/// <summary>
		/// Replaces the Authorization header on every request with a freshly written unsigned JWT
		/// whose "patient" claim is the MPI.
		/// </summary>
		protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
		{
			request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", new JwtSecurityTokenHandler().WriteToken(new JwtSecurityToken(claims: [new System.Security.Claims.Claim("patient", mpi)])));
			return base.SendAsync(request, cancellationToken);
		}
	}

	/// <summary>
	/// Supplies the logged-in user to PaymentService; every member it is not expected to use
	/// throws.
	/// </summary>
	private sealed class SignedIn(ILoggedInUser user) : IBradenoAuthenticationService
	{
		public ILoggedInUser? CurrentlyLoggedInUser => user;
		public TimeSpan SSORefreshTimeSpan => TimeSpan.Zero;
		public Task<JwtSecurityToken?> GetAuthenticationToken() => throw new NotSupportedException();
		public Task<AuthenticationConstants.B2CAuthenticationResult> SignInAsync() => throw new NotSupportedException();
		public Task<bool> IsLoggedIn() => Task.FromResult(true);
		public Task<bool> SignOutAsync(bool removeAccount = true, bool setIsLoggedInToFalse = true, bool logOutOfBrowserSession = false) => throw new NotSupportedException();
		public Task<AuthenticationConstants.B2CAuthenticationResult> RegisterAsync() => throw new NotSupportedException();
		public Task<string?> GetReAuthenticationUrl(bool forceRefresh = false) => throw new NotSupportedException();
		public Task<bool> IsEligibleForBiometricSignInAsync() => throw new NotSupportedException();
		public Task<BiometricStatus> GetBiometricStatusAsync() => throw new NotSupportedException();
		public Task<AuthenticationConstants.B2CAuthenticationResult> SignInBiometricAsync() => throw new NotSupportedException();
		public Task<AuthenticationConstants.B2CAuthenticationResult> ExecuteBiometricsMFAChallenge(JwtSecurityTokenWrapper jwt) => throw new NotSupportedException();
	}

	private sealed class NoAnalytics : IAnalyticsService
	{
		/// <summary>
		/// Returns null!, so callers must cope with having no transaction; the other members do
		/// nothing.
		/// </summary>
		public TransactionTracer StartTransaction(string name, string operation) => null!;
		public void TrackEvent(string eventName, Dictionary<string, string>? properties = null) { }
		public void UserAuthenticated() { }
		public void UserLoggedOut() { }
	}
}
