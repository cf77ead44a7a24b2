/*
 * Drives HttpProvider's GET, POST and prebuilt-request calls against a LoopbackServer. The tests
 * check the request as it reached the server (method, path and query, headers, body, content type)
 * and how the response is turned into the caller's type. Each test queues one server answer per
 * expected request, in order, and reads server.Requests afterward. Provider builds the instance
 * with a null logger, null for the second argument and an optional Polly policy; only the retry
 * test passes a policy.
 */
using System.Net;
using System.Text;
using Microsoft.Extensions.Logging.Abstractions;
using Bradadex.Common.Abstractions;
using Newtonsoft.Json;
using Polly;

namespace Bradadex.Common.Tests
{
    public class HttpProviderTests
    {
        public class Item { public int Id { get; set; } public string Name { get; set; } }

        /// <summary>
        /// Body returned for success answers; it deserializes to Id 7 and Name "Dental".
        /// </summary>
        private const string ItemJson = "{\"Id\":7,\"Name\":\"Dental\"}";

        private static HttpProvider Provider(AsyncPolicy policy = null) => new(NullLogger<IHttpProvider>.Instance, null, policy);

        [Fact]
        public async Task GetAsync_sends_query_and_headers_and_deserializes_json()
        {
            using var server = new LoopbackServer((200, ItemJson));

            // The query value "a b&c" must arrive percent-encoded as a%20b%26c; otherwise the &
            // would split it into a second parameter.
            var item = await Provider().GetAsync<Item>(server.BaseUri,
                new Dictionary<string, string> { ["memberId"] = "a b&c", ["page"] = "2" },
                new Dictionary<string, string> { ["X-Member"] = "42" });

            Assert.Equal((7, "Dental"), (item.Id, item.Name));
            var request = Assert.Single(server.Requests);
            Assert.Equal(("GET", "/api/items?memberId=a%20b%26c&page=2"), (request.Method, request.RawUrl));
            // No Accept header was passed, so the test expects application/json as the default.
            Assert.Equal(("42", "application/json"), (request.Header("X-Member"), request.Accept));
        }

        [Fact]
        public async Task PostAsync_sends_content_strings_as_is_and_objects_as_json()
        {
            // Three queued answers, one for each POST below.
            using var server = new LoopbackServer((200, ItemJson), (200, ItemJson), (200, ItemJson));
            var provider = Provider();

            var item = await provider.PostAsync<Item>(server.BaseUri, new StringContent("{\"Name\":\"new\"}", Encoding.UTF8, "application/json"), new Dictionary<string, string> { ["v"] = "1" });
            // A plain string is sent unchanged, and an object typed as object is serialized to
            // JSON. The assertion below expects all three bodies to carry a JSON content type.
            await provider.PostAsync<Item>(server.BaseUri, "plain text");
            await provider.PostAsync<Item>(server.BaseUri, (object)new Item { Id = 3, Name = "x" });

            Assert.Equal(7, item.Id);
            Assert.All(server.Requests, r => Assert.Equal("POST", r.Method));
            // StartsWith is used because the content type may carry a charset suffix after the
            // media type.
            Assert.All(server.Requests, r => Assert.StartsWith("application/json", r.ContentType));
            Assert.Equal("/api/items?v=1", server.Requests.First().RawUrl);
            // Bodies are compared in the order they were sent, which the server's queue keeps.
            Assert.Equal(new[] { "{\"Name\":\"new\"}", "plain text", "{\"Id\":3,\"Name\":\"x\"}" }, server.Requests.Select(r => r.Body));
        }

        [Fact]
        public async Task SendAsync_sends_the_built_request_and_deserializes_json()
        {
            using var server = new LoopbackServer((200, ItemJson));
            // The relative "items/7?x=1" resolves against BaseUri, whose last segment "items" has
            // no trailing slash and is replaced. The result is /api/items/7?x=1.
            var message = new HttpRequestMessage(HttpMethod.Put, new Uri(server.BaseUri, "items/7?x=1")) { Content = new StringContent("body") };
            message.Headers.Add("X-Member", "42");

            // SendAsync uses the message as built, so its method, header and content must arrive
            // untouched.
            var item = await Provider().SendAsync<Item>(message);

            Assert.Equal("Dental", item.Name);
            var request = Assert.Single(server.Requests);
            Assert.Equal(("PUT", "/api/items/7?x=1", "body", "42"), (request.Method, request.RawUrl, request.Body, request.Header("X-Member")));
        }

        // A 500 with a non-JSON body fails deserialization, which the caller's policy retries.
        [Theory]
        [InlineData("get")]
        [InlineData("post")]
        [InlineData("send")]
        public async Task A_retry_policy_repeats_a_failed_attempt_until_the_200_answer(string how)
        {
            // The first answer is a 500 with plain text and the second is the item JSON.
            // RetryAsync(2) allows up to two retries, and one is enough here.
            using var server = new LoopbackServer((500, "Internal Server Error"), (200, ItemJson));
            var provider = Provider(Policy.Handle<Exception>().RetryAsync(2));

            var item = how switch
            {
                "get" => await provider.GetAsync<Item>(server.BaseUri),
                "post" => await provider.PostAsync<Item>(server.BaseUri, new StringContent("payload")),
                _ => await provider.SendAsync<Item>(new HttpRequestMessage(HttpMethod.Post, server.BaseUri) { Content = new StringContent("payload") }),
            };

            Assert.Equal(7, item.Id);
            Assert.Equal(2, server.Requests.Count);
            // For post and send, the body must be sent again on the retry. GET carries no body, so
            // there is nothing to check.
            if (how != "get") Assert.All(server.Requests, r => Assert.Equal("payload", r.Body));
        }

        // The status code is never checked: callers get the raw response, the body, or its JSON.
        [Fact]
        public async Task A_non_success_status_is_returned_and_only_a_non_json_body_throws()
        {
            // Five answers, matched in order to the five calls below.
            using var server = new LoopbackServer((404, "missing"), (500, "boom"), (503, ""), (400, "{\"Name\":\"bad\"}"), (500, "Internal Server Error"));
            var provider = Provider();

            // Asking for HttpResponseMessage hands back the raw 404 response, and asking for
            // string returns the 500's body as text.
            Assert.Equal(HttpStatusCode.NotFound, (await provider.GetAsync<HttpResponseMessage>(server.BaseUri)).StatusCode);
            Assert.Equal("boom", await provider.GetAsync<string>(server.BaseUri));
            // The empty 503 body comes back as a null Item instead of throwing.
            Assert.Null(await provider.GetAsync<Item>(server.BaseUri));
            // A 400 status with a JSON body still deserializes normally.
            Assert.Equal("bad", (await provider.PostAsync<Item>(server.BaseUri, new StringContent("x"))).Name);
            // "Internal Server Error" is not JSON, so reading it as Item throws
            // JsonReaderException.
            await Assert.ThrowsAsync<JsonReaderException>(() => provider.GetAsync<Item>(server.BaseUri));
            Assert.Equal(5, server.Requests.Count);
        }

        [Fact]
        public async Task A_given_Accept_header_replaces_the_json_default_whatever_its_case()
        {
            using var server = new LoopbackServer((200, "<a/>"), (200, "<a/>"));
            var provider = Provider();

            // The two calls differ only in the case of the header name, and both must replace the
            // JSON default.
            await provider.GetAsync<string>(server.BaseUri, httpHeaders: new Dictionary<string, string> { ["Accept"] = "application/xml" });
            await provider.GetAsync<string>(server.BaseUri, httpHeaders: new Dictionary<string, string> { ["accept"] = "application/xml" });

            Assert.All(server.Requests, r => Assert.DoesNotContain("json", r.Accept));
        }
    }
}
