/*
 * Adds a bearer Authorization header to requests passing through an HttpClient handler chain,
 * using a token fetched from the authentication service on every send.
 */
using System.Net.Http.Headers;
using System.Net.Http;
using System.Threading.Tasks;
using System.Threading;

namespace Bradadex.Member.Mobile.Services.Authentication;

public class AuthenticationHandler : DelegatingHandler
{
    private readonly IBradenoAuthenticationService _authenticationService;

    public AuthenticationHandler(IBradenoAuthenticationService authenticationService)
    {
        _authenticationService = authenticationService;
    }

    protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
    {
        var token = await _authenticationService.GetAuthenticationToken();
        // With no token the request still goes out, keeping whatever Authorization header it
        // already had.
        if (token != null)
        {
            request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token.RawData);
        }
        return await base.SendAsync(request, cancellationToken);
    }
}
