/*
 * Sets the Accept media type on an HttpClient and copies a dictionary of headers onto its default
 * request headers, which every request from that client then carries.
 */
using Newtonsoft.Json;
using System.Net.Http.Headers;

namespace Bradadex.Common.Extensions
{
    public static class HttpClientExtensions
    {
        private const string defaultContentType = "application/json";

        public static void AddHttpHeaders(this HttpClient httpClient, IDictionary<string, string> httpHeaders)
        {
            // The key check and the lookup both ignore case.
            var contentType = httpHeaders.IsAny(g => Utilities.IsCaseInsensitiveEqual(g.Key, HttpProvider.HttpKnownHeaders.AcceptContent)) ? httpHeaders.First(g => Utilities.IsCaseInsensitiveEqual(g.Key, HttpProvider.HttpKnownHeaders.AcceptContent)).Value : defaultContentType;
            httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue(contentType));
            if (!httpHeaders.IsAny())
                return;
            foreach (var header in httpHeaders)
            {
                // Each key must be non-empty. Add then validates name and value and throws on a
                // bad one; content headers such as Content-Type cannot be added here.
                Utilities.ParamRequireStringNotNullOrEmpty(header.Key, $"A header value {header.Key ?? "headerKey"} was null");
                httpClient.DefaultRequestHeaders.Add(header.Key, header.Value);
            };
        }
    }
}
