// Stands in for Azure AD B2C, the sign-in service of the app's AzureB2C settings (authority
// https://{Hostname}/tfp/{Tenant}/{Policy}): the authorize and token endpoints of MSAL's authorization code flow with
// PKCE and refresh tokens, and the session page the app's web views renew their session through
// (/{Tenant}/oauth2/v2.0/authorize?p={Policy}&response_type=id_token&id_token_hint=...). Served over https with a
// certificate made at start. The member signs in by name: the browser showing the authorize page (the device
// stand-in) adds member=<name> of a member in members.json; the tokens carry that member's "identity" claims and are
// RS256-signed with the certificate's key. Only authorize with a named member, or a token this service signed, gives tokens.
using System.Collections.Concurrent;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Microsoft.AspNetCore.WebUtilities;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Bradadex.Backend;

public static class B2CSignIn
{
	// The stand-in tenant's directory id: the "utid" of MSAL's home account ids and the issuer's path.
	private const string TenantId = "3c0e5a7b-2f4d-4e1a-9b6c-8d7e0f1a2b3c";
	private const int LifetimeSeconds = 3600;

	/// <summary>A self-signed server certificate for 127.0.0.1 and localhost, made for the run.</summary>
	public static X509Certificate2 CreateCertificate()
	{
		var request = new CertificateRequest("CN=Bradadex B2C sign-in stand-in", RSA.Create(2048), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
		var names = new SubjectAlternativeNameBuilder();
		names.AddIpAddress(IPAddress.Loopback);
		names.AddDnsName("localhost");
		request.CertificateExtensions.Add(names.Build());
		request.CertificateExtensions.Add(new X509EnhancedKeyUsageExtension(new OidCollection { new Oid("1.3.6.1.5.5.7.3.1") }, false));
		return request.CreateSelfSigned(DateTimeOffset.UtcNow.AddDays(-1), DateTimeOffset.UtcNow.AddDays(30));
	}

	/// <summary>Maps the sign-in routes, answered only on the https port <paramref name="port"/>.</summary>
	public static void MapB2CSignIn(this WebApplication app, X509Certificate2 certificate, int port)
	{
		var store = app.Services.GetRequiredService<MemberStore>();
		var codes = new ConcurrentDictionary<string, Grant>();
		var refreshTokens = new ConcurrentDictionary<string, Grant>();
		var host = $"*:{port}";

		IResult Authorize(HttpRequest request, string policy)
		{
			var query = request.Query;
			string redirectUri = query["redirect_uri"], state = query["state"], responseType = query["response_type"];
			if (string.IsNullOrEmpty(redirectUri))
				return Results.BadRequest("redirect_uri is missing.");
			var responseMode = (string)query["response_mode"] ?? (responseType == "code" ? "query" : "fragment");
			// The member named by the browser, or for a session renewal the one of a token this service signed.
			var member = store.Members.GetValueOrDefault((string)query["member"] ?? "")
				?? BySubject(store, (string)ReadSigned(certificate, query["id_token_hint"])?["sub"]);
			if (member == null)
				return Answer(redirectUri, responseMode, ("error", "access_denied"), ("error_description", "No test member of that name."), ("state", state));
			var grant = new Grant(member, query["client_id"], policy, redirectUri, query["code_challenge"], query["nonce"]);
			if (responseType == "id_token")
				return Answer(redirectUri, responseMode, ("id_token", IdToken(certificate, request, grant)), ("state", state));
			if (responseType != "code" || query["code_challenge_method"] != "S256" || string.IsNullOrEmpty(grant.Challenge))
				return Answer(redirectUri, responseMode, ("error", "unsupported_response_type"), ("error_description", "Only the code flow with S256 PKCE, or id_token."), ("state", state));
			var code = Random();
			codes[code] = grant;
			return Answer(redirectUri, responseMode, ("code", code), ("state", state));
		}

		app.MapGet("/tfp/{tenant}/{policy}/oauth2/v2.0/authorize", (HttpRequest request, string policy) => Authorize(request, policy)).RequireHost(host);
		app.MapGet("/{tenant}/oauth2/v2.0/authorize", (HttpRequest request) => Authorize(request, request.Query["p"])).RequireHost(host);
		app.MapPost("/tfp/{tenant}/{policy}/oauth2/v2.0/token", async (HttpRequest request, string policy) =>
		{
			var form = await request.ReadFormAsync();
			Grant grant;
			switch ((string)form["grant_type"])
			{
				case "authorization_code":
					if (!codes.TryRemove((string)form["code"] ?? "", out grant) || grant.RedirectUri != form["redirect_uri"]
						|| Base64Url(SHA256.HashData(Encoding.ASCII.GetBytes((string)form["code_verifier"] ?? ""))) != grant.Challenge)
						return TokenError("The code is unknown, used, or does not match its redirect_uri and code_verifier.");
					break;
				case "refresh_token":
					if (!refreshTokens.TryRemove((string)form["refresh_token"] ?? "", out grant))
						return TokenError("The refresh token is unknown or was already used.");
					break;
				default:
					return TokenError("Unsupported grant_type.", "unsupported_grant_type");
			}
			if (grant.ClientId != form["client_id"] || !string.Equals(grant.Policy, policy, StringComparison.OrdinalIgnoreCase))
				return TokenError("The grant was issued to another client or policy.");

			var refreshToken = Random();
			refreshTokens[refreshToken] = grant;
			var oid = grant.Member.Identity["B2C_OBJID"];
			var clientInfo = new JObject { ["uid"] = $"{oid}-{policy.ToLowerInvariant()}", ["utid"] = TenantId };
			return Results.Text(new JObject
			{
				["token_type"] = "Bearer",
				["id_token"] = IdToken(certificate, request, grant),
				["access_token"] = IdToken(certificate, request, grant),
				["scope"] = (string)form["scope"],
				["expires_in"] = LifetimeSeconds,
				["refresh_token"] = refreshToken,
				["client_info"] = Base64Url(Encoding.UTF8.GetBytes(clientInfo.ToString(Formatting.None))),
			}.ToString(Formatting.None), "application/json");
		}).RequireHost(host);
	}

	private sealed record Grant(MemberRecord Member, string ClientId, string Policy, string RedirectUri, string Challenge, string Nonce);

	private static MemberRecord BySubject(MemberStore store, string subject) =>
		subject == null ? null : store.Members.Values.FirstOrDefault(m => m.Identity.GetValueOrDefault("B2C_OBJID") == subject);

	private static string IdToken(X509Certificate2 certificate, HttpRequest request, Grant grant)
	{
		var now = DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		var oid = grant.Member.Identity["B2C_OBJID"];
		var claims = new JObject
		{
			["iss"] = $"https://{request.Host}/{TenantId}/v2.0/", ["sub"] = oid, ["oid"] = oid, ["aud"] = grant.ClientId,
			["exp"] = now + LifetimeSeconds, ["nbf"] = now, ["iat"] = now, ["tfp"] = grant.Policy, ["jti"] = Guid.NewGuid().ToString(),
		};
		if (grant.Nonce != null)
			claims["nonce"] = grant.Nonce;
		foreach (var (type, value) in grant.Member.Identity)
			claims[type] = value;
		var content = Base64Url(Encoding.UTF8.GetBytes(new JObject { ["typ"] = "JWT", ["alg"] = "RS256", ["kid"] = certificate.Thumbprint }.ToString(Formatting.None)))
			+ "." + Base64Url(Encoding.UTF8.GetBytes(claims.ToString(Formatting.None)));
		using var key = certificate.GetRSAPrivateKey();
		return content + "." + Base64Url(key.SignData(Encoding.ASCII.GetBytes(content), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
	}

	/// <summary>The claims of a JWT this service signed, or null.</summary>
	private static JObject ReadSigned(X509Certificate2 certificate, string token)
	{
		var parts = token?.Split('.');
		if (parts?.Length != 3)
			return null;
		try
		{
			using var key = certificate.GetRSAPublicKey();
			return key.VerifyData(Encoding.ASCII.GetBytes(parts[0] + "." + parts[1]), WebEncoders.Base64UrlDecode(parts[2]), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1)
				? JObject.Parse(Encoding.UTF8.GetString(WebEncoders.Base64UrlDecode(parts[1])))
				: null;
		}
		catch (Exception e) when (e is FormatException or JsonException)
		{
			return null;
		}
	}

	/// <summary>Sends the browser back to the app's redirect URI: a redirect with the values in the query or fragment, or a form posting them.</summary>
	private static IResult Answer(string redirectUri, string responseMode, params (string Name, string Value)[] values)
	{
		values = values.Where(v => v.Value != null).ToArray();
		if (responseMode == "form_post")
		{
			var inputs = string.Concat(values.Select(v => $"<input type=\"hidden\" name=\"{WebUtility.HtmlEncode(v.Name)}\" value=\"{WebUtility.HtmlEncode(v.Value)}\"/>"));
			return Results.Content($"<html><body onload=\"document.forms[0].submit()\"><form method=\"post\" action=\"{WebUtility.HtmlEncode(redirectUri)}\">{inputs}</form></body></html>", "text/html");
		}
		var pairs = string.Join("&", values.Select(v => $"{v.Name}={Uri.EscapeDataString(v.Value)}"));
		return Results.Redirect(redirectUri + (responseMode == "fragment" ? "#" : redirectUri.Contains('?') ? "&" : "?") + pairs);
	}

	private static IResult TokenError(string description, string error = "invalid_grant") =>
		Results.Text(new JObject { ["error"] = error, ["error_description"] = description }.ToString(Formatting.None), "application/json", statusCode: StatusCodes.Status400BadRequest);

	private static string Random() => Base64Url(RandomNumberGenerator.GetBytes(32));

	private static string Base64Url(byte[] bytes) => WebEncoders.Base64UrlEncode(bytes);
}
