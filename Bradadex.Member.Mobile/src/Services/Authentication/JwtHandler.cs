using System.IdentityModel.Tokens.Jwt;
using Bradadex.Authentication.Abstractions.Services;

namespace Bradadex.Authentication.Services;

public class JwtHandler : IJwtHandler
{
    private readonly JwtSecurityTokenHandler _handler = new();

    public JwtSecurityToken? ReadToken(string? rawToken)
    {
        if (string.IsNullOrWhiteSpace(rawToken) || !_handler.CanReadToken(rawToken))
            return null;

        return _handler.ReadJwtToken(rawToken);
    }

    public bool IsExpired(JwtSecurityToken? token, TimeSpan margin)
    {
        // ValidTo is DateTime.MinValue when the token has no "exp" claim, so such a token counts
        // as expired.
        return token == null || token.ValidTo <= DateTime.UtcNow.Add(margin);
    }
}
