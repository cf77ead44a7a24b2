using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Bradadex.Member.Mobile.Services.Cache;

namespace Bradadex.Member.Mobile.Extensions.Abstractions
{
    public static class HttpResponseMessageExtensions
    {
        /// <summary>
        /// This will support us in scenarios when
        /// our response is held back from caching for
        /// a custom reason; e.g. sensitive requests and responses
        /// or simply somewhere down the line, we will choose to implement
        /// partial caching and expire the data more selectively
        /// </summary>
        private const string BRADADEX_CACHE_CONTROL_HEADER = "BRADADEX-Cache-Control";

        /// <summary>
        /// Reads the custom header rather than the standard Cache-Control header, and uses only its
        /// first value.
        /// </summary>
        public static bool TryGetCacheControlHeader(this HttpResponseMessage response, out CacheControlHeaderValue cacheControlHeader) {
            // The out value stays null whenever false is returned.
            cacheControlHeader = null;

            // determine if there was a BRADADEX-Cache-Control
            // header InL the response. In it, look for a
            // possible NoCache or MaxAge instruction
            return response.Headers.TryGetValues(BRADADEX_CACHE_CONTROL_HEADER, out var cacheControlHeaders)
                && CacheControlHeaderValue.TryParse(cacheControlHeaders.FirstOrDefault(), out cacheControlHeader);
        }

        public static async Task<CacheData> ToCacheEntry(this HttpResponseMessage response)
        {
            // The whole body is buffered into memory so it can be replayed from the cache.
            var cachedData = await response.Content.ReadAsByteArrayAsync();

            //https://stackoverflow.com/questions/12097100/what-is-wrong-with-deep-cloning-an-httpresponsemessage
            //cant clone Request, but theres a workaround.

            var cacheableResponse = new HttpResponseMessage
            {
                ReasonPhrase = response.ReasonPhrase,
                StatusCode = response.StatusCode,
                Version = response.Version
            };

            // Headers with no values are dropped, so they are not replayed.
            var headers = response
                        .Headers
                        .Where(h => h.Value != null && h.Value.Any())
                        .ToDictionary(h => h.Key, h => h.Value);

            var contentHeaders = response
                        .Content
                        .Headers
                        .Where(h => h.Value != null && h.Value.Any())
                        .ToDictionary(h => h.Key, h => h.Value);

            return new CacheData(cachedData, cacheableResponse, headers, contentHeaders);
        }

        public static HttpResponseMessage PrepareCachedEntry(this HttpRequestMessage request, CacheData cachedData)
        {
            // The stored shell object is only read here; headers are added to the returned response.
            var cacheableResponse = cachedData.CacheableResponse;

            // A fresh response is built on every call, so each caller gets its own content stream
            // over the cached bytes.
            var response = new HttpResponseMessage
            {
                ReasonPhrase = cacheableResponse.ReasonPhrase,
                StatusCode = cacheableResponse.StatusCode,
                Version = cacheableResponse.Version,
                Content = new ByteArrayContent(cachedData.Data)
            };

            if (cachedData.Headers != null)
            {
                foreach (var header in cachedData.Headers)
                {
                    response.Headers.TryAddWithoutValidation(header.Key, header.Value);
                }
            }

            if (cachedData.ContentHeaders != null)
            {
                foreach (var header in cachedData.ContentHeaders)
                {
                    // Headers go through TryAddWithoutValidation so stored values are restored as
                    // they are, without being parsed again.
                    response.Content.Headers.TryAddWithoutValidation(header.Key, header.Value);
                }
            }

            // Links the replayed response to the current request, not the one originally cached.
            response.RequestMessage = request;

            return response;
        }

        /// <summary>
        /// Only GET and HEAD are treated as cacheable; every other method bypasses the cache.
        /// </summary>
        public static bool IsCacheableProtocol(this HttpRequestMessage request) =>
                request.Method == HttpMethod.Get
                ||
                request.Method == HttpMethod.Head;
    }
}
