/*
 * Sends GET, POST or prepared requests and turns each response body into a typed result. Every
 * public call runs inside the injected Polly policy. On each attempt it builds a fresh HttpClient
 * through CreateClient, applies timeout, headers and query string, sends, and hands the response
 * to GetReturnObjectFromResponse. That method returns the raw response, the body text or a
 * JSON-deserialized object, depending on T. HTTP error status codes are not turned into exceptions
 * here; thrown failures are logged and rethrown unchanged.
 */
using Microsoft.Extensions.Logging;
using Bradadex.Common.Abstractions;
using Bradadex.Common.Extensions;
using Newtonsoft.Json;
using Polly;
using System.Net.Http.Headers;
using System.Text;
using static Bradadex.Common.Utilities;

namespace Bradadex.Common
{
    public class HttpProvider : IHttpProvider, IHttpClientFactory
    {
        /// <summary>
        /// Holds the last name passed to CreateClient; the name has no effect on the client that is
        /// built.
        /// </summary>
        public string LogicalName { get; private set; }
        /// <summary>
        /// Applied per attempt in GetAsync and PostAsync; SendAsync leaves HttpClient's own default
        /// timeout.
        /// </summary>
        private readonly TimeSpan defaultTimeout = TimeSpan.FromSeconds(120);
        private readonly JsonSerializerSettings jsonSerializerSettings;
        private readonly AsyncPolicy retryPolicy;
        private readonly ILogger logger;
        private const string defaultContentType = "application/json";
        private const string defaultClientName = "DefaultHttpClient";

        public HttpProvider(
            ILogger<IHttpProvider> logger,
            JsonSerializerSettings jsonSerializerSettings = null,
            AsyncPolicy retryPolicy = null)
        {
            this.jsonSerializerSettings = jsonSerializerSettings;
            // NoOpAsync runs the delegate once with no retries, so by default each call makes a
            // single attempt.
            this.retryPolicy = retryPolicy ?? Policy.NoOpAsync();
            this.logger = logger;
        }

        public async Task<T> SendAsync<T>(HttpRequestMessage httpRequestMessage) where T : class
        {
            ParamRequireNotNull(httpRequestMessage, nameof(httpRequestMessage));
            try
            {
                // A copy of the HttpRequestMessage is sent on each attempt.
                var result = await retryPolicy.ExecuteAsync(async () =>
                {
                    // A new client and handler are made on each attempt. Disposing the client
                    // disposes its handler too, so attempts share no connection pool.
                    using var httpClient = CreateClient(defaultClientName);
                    // The clone shares the original Content object, so a retry sends the same
                    // content instance again.
                    var response = await httpClient.SendAsync(CloneRequest(httpRequestMessage));
                    return await GetReturnObjectFromResponse<T>(response);
                });

                return result;
            }
            catch (Exception ex)
            {
                logger.LogError(ex, "An error occured in while executing GetData");
                throw;
            }
        }

        public async Task<T> GetAsync<T>(Uri baseUri, IDictionary<string, string> queryParams = null, IDictionary<string, string> httpHeaders = null, TimeSpan? timeout = null) where T : class
        {
            ParamRequireNotNull(baseUri, nameof(baseUri));
            try
            {
                var result = await retryPolicy.ExecuteAsync(async () =>
                {
                    using var httpClient = CreateClient(defaultClientName);
                    // Built inside the lambda, so a bad query parameter throws during the first
                    // attempt and passes through the policy.
                    var queryFragment = GetQueryFragment(baseUri.AbsoluteUri, queryParams);
                    // HttpClient rejects a Timeout change after its first request, so the timeout
                    // must be set here on the fresh client, before the send.
                    httpClient.Timeout = timeout ?? defaultTimeout;
                    httpClient.AddHttpHeaders(httpHeaders);
                    var response = await httpClient.GetAsync(queryFragment.AbsoluteUri);
                    return await GetReturnObjectFromResponse<T>(response);
                });

                return result;
            }
            catch (Exception ex)
            {
                logger.LogError(ex, "An error occured in while executing GetData");
                throw;
            }
        }

        /// <summary>
        /// Wraps data as UTF-8 content with a JSON content type and hands it to the HttpContent
        /// overload.
        /// </summary>
        [Obsolete("v:1.8.2 - Use the overloaded method which allows more flexibility. This API will be removed in a future update")]
        public async Task<T> PostAsync<T>(Uri baseUri, object data,
            IDictionary<string, string> queryParams = null,
            IDictionary<string, string> httpHeaders = null,
            TimeSpan? timeout = null)
            where T : class
        {
            ParamRequireNotNull(baseUri, nameof(baseUri));
            ParamRequireNotNull(data, nameof(data));

            // A string is sent as it is; any other object is serialized to JSON first.
            var httpContent = data.GetType() == typeof(string)
                ? new StringContent(data as string, Encoding.UTF8, defaultContentType)
                : new StringContent(SerializeToJson(data, jsonSerializerSettings), Encoding.UTF8, defaultContentType);

            // Binds to the HttpContent overload because httpContent is statically a StringContent,
            // so it does not recurse.
            return await PostAsync<T>(baseUri, httpContent, queryParams, httpHeaders, timeout);
        }

        public async Task<T> PostAsync<T>(Uri baseUri, HttpContent content, IDictionary<string, string> queryParams = null, IDictionary<string, string> httpHeaders = null, TimeSpan? timeout = null)
            where T : class
        {
            ParamRequireNotNull(baseUri, nameof(baseUri));
            ParamRequireNotNull(content, nameof(content));
            try
            {
                var result = await retryPolicy.ExecuteAsync(async () =>
                {
                    using var httpClient = CreateClient(defaultClientName);
                    var uri = GetQueryFragment(baseUri.AbsoluteUri, queryParams);
                    httpClient.Timeout = timeout ?? defaultTimeout;
                    httpClient.AddHttpHeaders(httpHeaders);
                    // The same content instance is posted on every attempt.
                    var response = await httpClient.PostAsync(uri, content);
                    return await GetReturnObjectFromResponse<T>(response);
                });

                return result;
            }
            catch (Exception ex)
            {
                logger.LogError(ex, "An error occurred while executing SendData");
                throw;
            }
        }

        /// <summary>
        /// Keys are appended as they are and values are percent-encoded. For example, keys q and n
        /// with values "a b" and "1" append "?q=a%20b&amp;n=1" to the base, in dictionary order. An
        /// empty key or value throws.
        /// </summary>
        private static Uri GetQueryFragment(string baseUri, IDictionary<string, string> queryDictionary)
        {
            var returnUri = baseUri;
            if (queryDictionary.IsAny())
            {
                var fragmentStringBuilder = string.Empty;
                foreach (var queryParameter in queryDictionary)
                {
                    ParamRequireStringNotNullOrEmpty(queryParameter.Key, $"A query parameter {queryParameter.Key ?? "QueryParameterKey"} was null");
                    ParamRequireStringNotNullOrEmpty(queryParameter.Value, $"A query parameter value {queryParameter.Value ?? "QueryParameterValue"} was null");
                    fragmentStringBuilder = string.IsNullOrEmpty(fragmentStringBuilder) ? $"{queryParameter.Key}={Uri.EscapeDataString(queryParameter.Value)}" : $"{fragmentStringBuilder}&{queryParameter.Key}={Uri.EscapeDataString(queryParameter.Value)}";
                };
                returnUri = baseUri + "?" + fragmentStringBuilder;
            }

            return new Uri(returnUri);
        }

        private async Task<T> GetReturnObjectFromResponse<T>(HttpResponseMessage response) where T : class
        {
            T returnObj = null;
            try
            {
                // Asking for HttpResponseMessage hands back the response undisposed, so the caller
                // owns it.
                if (typeof(T) == typeof(HttpResponseMessage))
                {
                    returnObj = response as T;
                }
                else
                {
                    var result = await response?.Content?.ReadAsStringAsync();
                    // An empty body yields null. When T is string the raw text is returned; any
                    // other T is deserialized from JSON.
                    if (!string.IsNullOrEmpty(result))
                        returnObj = typeof(T) == typeof(string) ? result as T : DeserializeFromJson<T>(result, jsonSerializerSettings);
                }
            }
            catch (Exception ex)
            {
                logger.LogError(ex, "Error while reading return stream");
                throw;
            }

            return returnObj;
        }

        /// <summary>
        /// Copies method, URI, version and request headers. Content is shared by reference, and
        /// request options are not carried over.
        /// </summary>
        private static HttpRequestMessage CloneRequest(HttpRequestMessage request)
        {
            var clone = new HttpRequestMessage(request.Method, request.RequestUri)
            {
                Content = request.Content,
                Version = request.Version
            };
            foreach (var header in request.Headers)
                clone.Headers.TryAddWithoutValidation(header.Key, header.Value);
            return clone;
        }

        /// <summary>
        /// Builds a new client with the proxy disabled on every call. The caller disposes it, as
        /// the methods above do with using.
        /// </summary>
        public HttpClient CreateClient(string name = defaultClientName)
        {
            LogicalName = name;
            var handler = new HttpClientHandler() { UseProxy = false };
            return new HttpClient(handler);
        }

        /// <summary>
        /// Header names that HttpClientExtensions matches case-insensitively.
        /// </summary>
        public class HttpKnownHeaders
        {
            public static string Authorization = "Authorization";
            public static string AcceptContent = "Accept";
        }
    }
}
