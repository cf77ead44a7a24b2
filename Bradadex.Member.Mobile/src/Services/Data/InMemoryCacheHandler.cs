using Bradadex.Common.Abstractions;
using Bradadex.Member.Mobile.Services.Cache;
using Bradadex.Services.MemberPortalApi;

namespace Bradadex.Member.Mobile.Services.Data
{
    /// <summary>
    /// Keeps successful GET answers of the member portal in memory for a few minutes and answers
    /// repeated requests from there, until a successful write drops them; health checks are never
    /// kept. A request carrying the X-Force-Refresh header (see
    /// BaseService.ConfigRequest) skips the cache and stores the fresh answer. Answers are kept per
    /// bearer token, so one member never gets another's data.
    /// </summary>
    public class InMemoryCacheHandler : DelegatingHandler
    {
        private static readonly TimeSpan CacheDuration = TimeSpan.FromMinutes(5);

        private readonly ICacheProvider _cacheProvider;
        private readonly ICacheKeysProvider _cacheKeysProvider;

        public InMemoryCacheHandler(ICacheProvider cacheProvider, ICacheKeysProvider cacheKeysProvider)
        {
            _cacheProvider = cacheProvider;
            _cacheKeysProvider = cacheKeysProvider;
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            var forceRefresh = request.Headers.Remove(InternalHeader.XForceRefresh);
            if (request.Method != HttpMethod.Get)
            {
                // A successful write makes the kept answers stale.
                var written = await base.SendAsync(request, cancellationToken);
                if (written.IsSuccessStatusCode)
                    _cacheProvider.ClearCache();
                return written;
            }

            // Health checks (the session heartbeat) always reach the backend.
            if (request.RequestUri?.AbsolutePath.Contains(MemberPortalRoutes.HealthCheck) == true)
                return await base.SendAsync(request, cancellationToken);

            var key = _cacheKeysProvider.GetKey(request) + "AUTH_" + request.Headers.Authorization;
            if (!forceRefresh && _cacheProvider.GetValueOrDefault<CacheData?>(key, null) is { } cached)
                return FromCache(cached, request);

            var response = await base.SendAsync(request, cancellationToken);
            if (!response.IsSuccessStatusCode)
                return response;

            // Reading the body buffers it, so the response handed on can still be read.
            var data = await response.Content.ReadAsByteArrayAsync(cancellationToken);
            _cacheProvider.AddOrUpdateValue(key, new CacheData(data, response,
                response.Headers.ToDictionary(h => h.Key, h => h.Value),
                response.Content.Headers.ToDictionary(h => h.Key, h => h.Value)), CacheDuration);
            return response;
        }

        private static HttpResponseMessage FromCache(CacheData cached, HttpRequestMessage request)
        {
            var response = new HttpResponseMessage(cached.CacheableResponse.StatusCode)
            {
                Content = new ByteArrayContent(cached.Data),
                RequestMessage = request,
                Version = cached.CacheableResponse.Version,
            };
            foreach (var header in cached.Headers)
                response.Headers.TryAddWithoutValidation(header.Key, header.Value);
            foreach (var header in cached.ContentHeaders)
                response.Content.Headers.TryAddWithoutValidation(header.Key, header.Value);
            return response;
        }
    }
}
