/*
 * Exercises MemberPortalClient over real HTTP against a loopback HttpListener, checking each
 * request's method, path, query, headers and body, and how the client reads success and error
 * answers. Each test starts LoopbackServer.AnswerAsync before calling the client and awaits it
 * afterwards. The pending call accepts the next request, records it and replies with the given
 * status and body. xUnit builds a new class instance for every test, so each test gets its own
 * server on a fresh port, which is disposed afterwards.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using Bradadex.Member.Mobile.Abstractions.MemberPortalModels;
using Bradadex.Services.MemberPortalApi;
using Newtonsoft.Json.Linq;

namespace Bradadex.Services.MemberPortalApi.Tests;

public class MemberPortalClientTests : IDisposable
{
	private readonly LoopbackServer _server = new();
	private readonly MemberPortalClient _client;

	public MemberPortalClientTests()
	{
		// The base address has a path and no trailing slash: the routes must go below it.
		_client = new MemberPortalClient(new HttpClient { BaseAddress = new Uri(_server.Url + "portal") }, null);
	}

	public void Dispose() => _server.Dispose();

	[Fact]
	public async Task PostSendsBodyAndQueryToItsRouteWithPreparedHeaders()
	{
		// ConfigRequest handlers run on the outgoing request, so a header added here must reach
		// the server.
		_client.ConfigRequest += (sender, args) => args.Request.Headers.Add("X-Force-Refresh", "True");
		// Not awaited yet: this task only completes once the client's request has arrived and been
		// answered.
		var answer = _server.AnswerAsync(200, "{}");

		await _client.GetDocumentsAsync(2, 10, null, new GetDocumentsRequest { RegardingMpi = "MPI-7" });

		var request = await answer;
		Assert.Equal("POST", request.Method);
		// Page and count go in the query string even though the request object travels as the JSON
		// body.
		Assert.Equal("/portal/" + MemberPortalRoutes.GetDocuments + "?page=2&count=10", request.PathAndQuery);
		Assert.Equal("MPI-7", (string)JObject.Parse(request.Body).GetValue("RegardingMpi", StringComparison.OrdinalIgnoreCase));
		Assert.Equal("True", request.Headers["X-Force-Refresh"]);
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public async Task GetSendsArgumentsAsQueryAndReadsTheResult(bool readResponseAsString)
	{
		// Both ways of reading the response must produce the same parsed array.
		_client.ReadResponseAsString = readResponseAsString;
		var answer = _server.AnswerAsync(200, "[\"Albany\",\"Buffalo\"]");

		var cities = await _client.CitiesAsync("New York", "NY");

		var request = await answer;
		Assert.Equal("GET", request.Method);
		// The space in the state name is escaped as %20.
		Assert.Equal("/portal/" + MemberPortalRoutes.Cities + "?state=New%20York&stateCode=NY", request.PathAndQuery);
		Assert.Equal(new[] { "Albany", "Buffalo" }, cities);
	}

	[Theory]
	[InlineData("Health Check OK.")]
	[InlineData("\"Health Check OK.\"")]
	public async Task StringResultIsReadFromPlainTextOrJson(string body)
	{
		var answer = _server.AnswerAsync(200, body);

		// Whether the body is bare text or a JSON string, the client returns the unquoted text.
		Assert.Equal("Health Check OK.", await _client.HealthCheckAuthenticatedAsync("200"));
		Assert.Equal("/portal/" + MemberPortalRoutes.HealthCheckAuthenticated + "?statusCode=200", (await answer).PathAndQuery);
	}

	[Fact]
	public async Task FileResultStreamsTheContentAndSendsDocumentHeaders()
	{
		var answer = _server.AnswerAsync(200, "%PDF-1.4", "application/pdf");

		using var file = await _client.MemberClaimGetDocumentAsync("key-1", "EOB", "M1", "G1");

		var request = await answer;
		// The document key and group id travel as headers, so the path carries no query string.
		Assert.Equal("key-1", request.Headers["x-bradadex-docKey"]);
		Assert.Equal("G1", request.Headers["x-bradadex-groupId"]);
		Assert.Equal("/portal/" + MemberPortalRoutes.MemberClaimGetDocument, request.PathAndQuery);
		Assert.Equal("application/pdf", file.ContentType);
		// The returned stream gives the response body unchanged, and the using declaration above
		// disposes the file.
		Assert.Equal("%PDF-1.4", await new StreamReader(file.Stream).ReadToEndAsync());
	}

	[Theory]
	[InlineData("{ \"statusCode\": 401, \"message\": \"Access denied due to invalid subscription key. Make sure to provide a valid key for an active subscription.\" }", true)]
	[InlineData("{ \"statusCode\": 401, \"message\": \"Unauthorized. Access token is missing or invalid.\" }", false)]
	[InlineData("", false)]
	public async Task UnauthorizedRaisesTheEventItsMessageMeansAndThrows(string body, bool invalidKey)
	{
		int invalidKeyRaised = 0, unauthorizedRaised = 0;
		_client.InvalidSubscriptionKeyUsed += (s, e) => invalidKeyRaised++;
		_client.UnauthorizedApiResponse += (s, e) => unauthorizedRaised++;
		var answer = _server.AnswerAsync(401, body);

		var error = await Assert.ThrowsAsync<ApiException>(() => _client.StatesAsync());

		await answer;
		Assert.Equal(401, error.StatusCode);
		// Only the invalid-subscription-key message raises InvalidSubscriptionKeyUsed; any other
		// 401 body, an empty one included, raises UnauthorizedApiResponse instead. In every case
		// ApiException is thrown.
		Assert.Equal(invalidKey ? 1 : 0, invalidKeyRaised);
		Assert.Equal(invalidKey ? 0 : 1, unauthorizedRaised);
	}

	[Fact]
	public async Task ErrorStatusThrowsApiExceptionWithTheAnswer()
	{
		var unauthorizedRaised = false;
		_client.UnauthorizedApiResponse += (s, e) => unauthorizedRaised = true;
		var answer = _server.AnswerAsync(500, "{\"error\":\"boom\"}");

		var error = await Assert.ThrowsAsync<ApiException>(() => _client.UpdateDisplayLanguagePreferenceAsync("es"));

		Assert.Equal("PUT", (await answer).Method);
		Assert.Equal(500, error.StatusCode);
		// A non-401 error raises no unauthorized event and keeps the raw body in Response.
		Assert.Equal("{\"error\":\"boom\"}", error.Response);
		Assert.False(unauthorizedRaised);
	}

	/// <summary>
	/// HTTP listener on 127.0.0.1 that answers one request at a time as told and records it.
	/// </summary>
	private sealed class LoopbackServer : IDisposable
	{
		private readonly HttpListener _listener = new();

		public LoopbackServer()
		{
			// Binding port 0 lets the operating system choose a free port, which is then released
			// so HttpListener can take it.
			var probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			var port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			Url = $"http://127.0.0.1:{port}/";
			_listener.Prefixes.Add(Url);
			_listener.Start();
		}

		public string Url { get; }

		public async Task<Recorded> AnswerAsync(int status, string body, string contentType = "application/json")
		{
			var context = await _listener.GetContextAsync();
			var request = context.Request;
			// The request body is read in full before replying, so the recorded copy is complete.
			var recorded = new Recorded(request.HttpMethod, request.Url!.PathAndQuery, request.Headers, await new StreamReader(request.InputStream).ReadToEndAsync());
			var bytes = Encoding.UTF8.GetBytes(body);
			context.Response.StatusCode = status;
			context.Response.ContentType = contentType;
			// Setting the length tells the client where the body ends once Close finishes the
			// response.
			context.Response.ContentLength64 = bytes.Length;
			await context.Response.OutputStream.WriteAsync(bytes);
			context.Response.Close();
			return recorded;
		}

		public void Dispose() => _listener.Close();
	}

	private sealed record Recorded(string Method, string PathAndQuery, System.Collections.Specialized.NameValueCollection Headers, string Body);
}
