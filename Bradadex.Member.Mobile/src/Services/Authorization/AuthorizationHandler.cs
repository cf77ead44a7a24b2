/*
 * Watches responses from the inner handler for a 401 status and raises app-wide messages about
 * them through the messenger. A 401 whose JSON message matches the subscription-key text raises
 * InvalidSubscriptionKeyUsedMessage, and a 401 with no readable message raises
 * UnauthorizedApiResponseMessage; both return at once without logging. Any other response,
 * including a 401 with different message text, is logged and returned unchanged.
 */
using Microsoft.Extensions.Logging;
using Bradadex.Member.Mobile.Messages;
using Newtonsoft.Json;
using System;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace Bradadex.Member.Mobile.Services.Authorization
{
    public class AuthorizationHandler : DelegatingHandler
    {
        private ILogger<AuthorizationHandler> _logger;
        private IMessengerWrapper _messenger;
        public AuthorizationHandler(ILogger<AuthorizationHandler> logger, IMessengerWrapper messenger)
        {
            _logger = logger;
            _messenger = messenger;
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
        {
            HttpResponseMessage response = await base.SendAsync(request, cancellationToken);

            if (response.StatusCode == HttpStatusCode.Unauthorized)
            {
                // Reading the body here consumes it for logging purposes only. Unauthorized bodies
                // that are not JSON are treated as having no message.
                dynamic responseContent;
                try
                {
                    responseContent = JsonConvert.DeserializeObject(await response.Content.ReadAsStringAsync());
                }
                catch (JsonException)
                {
                    responseContent = null;
                }

                // Null here covers an empty body, non-JSON text and JSON without a message field;
                // a 401 with some other message text skips both branches.
                if (responseContent?.message != null)
                {
                    // Exact, case-sensitive string match, so any change in wording sends the
                    // response down the logging path instead.
                    if (Convert.ToString(responseContent.message) == "Access denied due to invalid subscription key. Make sure to provide a valid key for an active subscription.")
                    {
                        _messenger.Send(new InvalidSubscriptionKeyUsedMessage());
                        return response;
                    }
                }
                else
                {
                    _messenger.Send(new UnauthorizedApiResponseMessage());
                    return response;
                }
            }

            _logger.LogInformation("Log Response - Status Code: " + response.StatusCode + " RequestUri: " + response.RequestMessage?.RequestUri);

            return response;
        }
    }
}
