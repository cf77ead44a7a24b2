using System.IdentityModel.Tokens.Jwt;

namespace Bradadex.Member.Mobile.Services.Abstractions.ServiceModels.Authentication;

/// <summary>
/// A signed-in member's id token, passed between the authentication services.
/// </summary>
public class JwtSecurityTokenWrapper
{
    public JwtSecurityTokenWrapper(JwtSecurityToken token)
    {
        Token = token;
    }

    public JwtSecurityToken Token { get; }
}
