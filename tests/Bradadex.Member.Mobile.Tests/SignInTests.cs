/*
 * Checks the sign-in pieces that turn tokens and responses into app state. JwtHandler reads tokens
 * and tests their expiry, LoggedInUser fills itself from ID token claims, and AuthorizationHandler
 * sends a messenger message for certain unauthorised API responses. The handler test chains
 * AuthorizationHandler onto FixedResponseHandler, which answers every request with one status and
 * body. RecordingMessenger replaces the messenger so the test can read which messages were sent.
 */
using System.IdentityModel.Tokens.Jwt;
using System.Net;
using System.Security.Claims;
using Bradadex.Authentication.Services;
using Bradadex.Member.Mobile.Messages;
using Bradadex.Member.Mobile.Services.Authentication;
using Bradadex.Member.Mobile.Services.Authorization;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Extensions.Logging.Abstractions;

namespace Bradadex.Member.Mobile.Tests;

public class SignInTests
{
    [Fact]
    public void IdTokenClaimsFillTheLoggedInUser()
    {
        // An unsigned token using the claim names the app reads, expiring one hour from now.
        var raw = new JwtSecurityTokenHandler().WriteToken(new JwtSecurityToken(
            claims: new[]
            {
                new Claim(IdentityClaims.FirstName, "Ada"),
                new Claim(IdentityClaims.MemberId, "M100"),
                new Claim(IdentityClaims.MemberMpi, "MPI-7"),
                new Claim(IdentityClaims.Role, "N"),
                new Claim(IdentityClaims.AccessCodes, "X|VELNETO-MEMBER"),
            },
            expires: DateTime.UtcNow.AddHours(1)));

        var handler = new JwtHandler();
        var token = handler.ReadToken(raw);
        var user = new LoggedInUser();
        user.LoadClaims(token.Claims);

        // IsExpired takes a margin. With about an hour left, a two-minute margin still counts as
        // valid, and a two-hour margin counts as expired.
        Assert.False(handler.IsExpired(token, TimeSpan.FromMinutes(2)));
        Assert.True(handler.IsExpired(token, TimeSpan.FromHours(2)));
        // Text that is not a JWT yields null rather than an exception.
        Assert.Null(handler.ReadToken("not a jwt"));
        // The MemberMpi claim lands on Patient. Role "N" makes the user a non-member, and the
        // access code list containing VELNETO-MEMBER sets IsVelnetoMember.
        Assert.Equal(("Ada", "M100", "MPI-7"), (user.FirstName, user.MemberId, user.Patient));
        Assert.True(user.IsNonMember);
        Assert.True(user.IsVelnetoMember);
    }

    /// <summary>
    /// Only certain 401 bodies produce a message. A plain 401 body, JSON or HTML, sends
    /// UnauthorizedApiResponseMessage, and the subscription key text sends
    /// InvalidSubscriptionKeyUsedMessage. A token-expired body and a 200 send nothing.
    /// </summary>
    [Theory]
    [InlineData(HttpStatusCode.Unauthorized, "{\"statusCode\":401}", typeof(UnauthorizedApiResponseMessage))]
    [InlineData(HttpStatusCode.Unauthorized, "<html>401 Unauthorized</html>", typeof(UnauthorizedApiResponseMessage))]
    [InlineData(HttpStatusCode.Unauthorized, "{\"message\":\"Access denied due to invalid subscription key. Make sure to provide a valid key for an active subscription.\"}", typeof(InvalidSubscriptionKeyUsedMessage))]
    [InlineData(HttpStatusCode.Unauthorized, "{\"message\":\"Token expired\"}", null)]
    [InlineData(HttpStatusCode.OK, "{}", null)]
    public async Task AuthorizationHandlerSendsTheMessageForTheResponse(HttpStatusCode status, string body, Type expected)
    {
        var messenger = new RecordingMessenger();
        var handler = new AuthorizationHandler(NullLogger<AuthorizationHandler>.Instance, messenger)
        {
            InnerHandler = new FixedResponseHandler(status, body)
        };

        // HttpMessageInvoker runs the handler chain without an HttpClient.
        var response = await new HttpMessageInvoker(handler).SendAsync(new HttpRequestMessage(HttpMethod.Get, "http://127.0.0.1/api"), default);

        // The response passes through with its status unchanged, whether or not a message was
        // sent.
        Assert.Equal(status, response.StatusCode);
        // Messages are compared by type, so exactly zero or one message of the expected type must
        // be sent.
        Assert.Equal(expected == null ? Array.Empty<Type>() : new[] { expected }, messenger.Sent.Select(m => m.GetType()));
    }

    private sealed class FixedResponseHandler(HttpStatusCode status, string body) : HttpMessageHandler
    {
        protected override Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken) =>
            Task.FromResult(new HttpResponseMessage(status) { Content = new StringContent(body), RequestMessage = request });
    }

    /// <summary>
    /// Records messages from both Send overloads. Every registration member throws, so the test
    /// fails if the handler tries to subscribe.
    /// </summary>
    private sealed class RecordingMessenger : IMessengerWrapper
    {
        public List<object> Sent { get; } = new();
        public TMessage Send<TMessage>(TMessage message) where TMessage : class { Sent.Add(message); return message; }
        public void Send<TMessage, TToken>(TMessage message, TToken token) where TMessage : class where TToken : IEquatable<TToken> => Sent.Add(message);
        public void Register<TMessage, TToken>(IRecipient<TMessage> recipient, TToken token) where TMessage : class where TToken : IEquatable<TToken> => throw new NotSupportedException();
        public void Register<TMessage>(object recipient, MessageHandler<object, TMessage> handler) where TMessage : class => throw new NotSupportedException();
        public void Register<TMessage>(IRecipient<TMessage> recipient) where TMessage : class => throw new NotSupportedException();
        public void RegisterAll(object recipient) => throw new NotSupportedException();
        public bool IsRegistered<TMessage>(object recipient) where TMessage : class => throw new NotSupportedException();
        public void Unregister<TMessage>(object recipient) where TMessage : class => throw new NotSupportedException();
        public void Unregister<TMessage>(IRecipient<TMessage> recipient) where TMessage : class => throw new NotSupportedException();
        public void UnregisterAll(object recipient) => throw new NotSupportedException();
    }
}
