/*
 * Base for data services that wraps API calls in an analytics transaction and turns thrown
 * exceptions into error responses. A derived service can set Route and attach ConfigRequest to a
 * MemberPortalClient so that the next request whose URL ends with Route carries a force-refresh
 * header, after which the handler detaches itself.
 */
using Microsoft.Extensions.Logging;
using Bradadex.Services.MemberPortalApi;
using System.Runtime.CompilerServices;

namespace Bradadex.Member.Mobile.Services.Data.Abstractions
{
    public abstract class BaseService
    {
        private IAnalyticsService _analyticsService;
        private ILogger _logger;

        protected BaseService(IAnalyticsService analyticsService, ILogger logger)
        {
            _analyticsService = analyticsService;
            _logger = logger;
        }

        protected string Route { get; set; }

        protected ILogger Logger => _logger;

        /// <summary>
        /// The compiler fills callerMemberName with the calling method's name, so each transaction
        /// is labelled by service type and calling method.
        /// </summary>
        public async Task<Response<V>> CallAsync<V>(Func<Task<Response<V>>> method,[CallerMemberName] string callerMemberName = "")
        {
            var transaction = _analyticsService.StartTransaction(GetType().Name ?? "", callerMemberName ?? "");

            try
            {
                return await method();
            }
            catch (ApiException e)
            {
                Logger.LogError(e, e.Message);
                return Response<V>.Error(Result.ApiError, e);
            }
            catch (Exception e)
            {
                Logger.LogError(e, e.Message);
                return Response<V>.Error(Result.Failed, e);
            }
            finally
            {
                // Runs on success and on failure alike; the null check covers StartTransaction
                // returning no transaction.
                transaction?.Finish();
            }
        }

        protected void ConfigRequest(object sender, PrepareHttpRequestArgs args)
        {
            var client = sender as MemberPortalClient;
            if (client is null) return;

            if (Route != null && args.Url.EndsWith(Route))
            {
				args.Request.Headers.Add("X-Force-Refresh", "True");
				// Unsubscribing here means later requests through this client no longer get the
				// header.
				client.ConfigRequest -= ConfigRequest;
			}
        }
    }
}
