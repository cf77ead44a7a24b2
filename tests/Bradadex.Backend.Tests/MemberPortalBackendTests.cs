using System.Net;
using System.Net.Http.Headers;
using System.Net.Sockets;
using System.Text;
using Bradadex.Member.Mobile.Abstractions.MemberPortalModels;
using Bradadex.Services.MemberPortalApi;
using Microsoft.AspNetCore.Builder;

namespace Bradadex.Backend.Tests;

/// <summary>Starts the backend stand-in on a free port once for the class; each test talks to it through the real client.</summary>
public sealed class BackendFixture : IAsyncDisposable
{
	public BackendFixture()
	{
		var listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		Port = ((IPEndPoint)listener.LocalEndpoint).Port;
		listener.Stop();
		App = BackendServer.Start(Port);
	}

	public int Port { get; }
	public WebApplication App { get; }

	public ValueTask DisposeAsync() => App.DisposeAsync();
}

public class MemberPortalBackendTests(BackendFixture backend) : IClassFixture<BackendFixture>
{
	private static string Base64Url(string text) => Convert.ToBase64String(Encoding.UTF8.GetBytes(text)).TrimEnd('=').Replace('+', '-').Replace('/', '_');

	/// <summary>A client as the app has it: the member portal base address and, when an MPI is given, an unsigned token naming it.</summary>
	private MemberPortalClient Client(string mpi)
	{
		var http = new HttpClient { BaseAddress = new Uri($"http://127.0.0.1:{backend.Port}/memberportal/") };
		if (mpi != null)
			http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", $"{Base64Url("{\"alg\":\"none\"}")}.{Base64Url($"{{\"patient\":\"{mpi}\"}}")}.");
		return new MemberPortalClient(http, null);
	}

	[Fact]
	public async Task ClaimsOfTheTokensMemberComeBackFilteredByDate()
	{
		var claims = await Client("100268882").MemberClaimsAllAsync(new GetClaimsRequest { StartDate = DateTimeOffset.Now.AddDays(-60), EndDate = DateTimeOffset.Now });

		// Jane's and her son's processed claims of the last 60 days, newest first; older and pending ones stay out.
		Assert.Equal(new[] { "C26112505", "C26110401", "C26101502" }, claims.Claims.Select(c => c.ClaimId));
	}

	[Fact]
	public async Task RequestWithoutTokenIsUnauthorized()
	{
		var client = Client(null);
		var raised = false;
		client.UnauthorizedApiResponse += (sender, args) => raised = true;

		var error = await Assert.ThrowsAsync<ApiException>(() => client.MemberClaimsAllAsync(new GetClaimsRequest()));

		Assert.Equal(401, error.StatusCode);
		Assert.True(raised);
	}

	[Fact]
	public async Task NewThreadIsReadBackInTheInbox()
	{
		var client = Client("100268882");

		var created = await client.CreateThreadAsync(new CreateMessageThreadBody { RegardingMpi = "100268883", Topic = "Orthodontist referral", Body = "Does Leo need a referral?" });
		var inbox = await client.GetInboxThreadsAsync(new GetMessagesRequest { ViewableMemberIds = ["B100245301", "B100245302"] });

		var thread = Assert.Single(inbox.Data.Threads.Values, t => t.Id == created.Data.CreatedThreadId);
		Assert.Equal(("Orthodontist referral", "Leo Rivera", "Does Leo need a referral?"), (thread.Topic, thread.RegardingForName, thread.MessagePreview));
	}
}
