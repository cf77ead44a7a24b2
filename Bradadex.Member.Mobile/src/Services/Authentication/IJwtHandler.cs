using System.IdentityModel.Tokens.Jwt;

namespace Bradadex.Authentication.Abstractions.Services;

/// <summary>
/// Reads the JWTs B2C issues. Reading does not validate the signature: the token came straight
/// from the token endpoint over TLS and the API validates it on every call.
/// </summary>
public interface IJwtHandler
{
    /// <summary>
    /// Null when the text is empty or not a JWT.
    /// </summary>
    JwtSecurityToken? ReadToken(string? rawToken);

    /// <summary>
    /// True when the token is missing or expires within the given margin.
    /// </summary>
    bool IsExpired(JwtSecurityToken? token, TimeSpan margin);
}
