using Microsoft.Identity.Client;

namespace Bradadex.Member.Mobile.Services.Abstractions.ServiceModels.Authentication;

/// <summary>
/// The MSAL account kept in the token cache after a sign-in, and the kind of identity behind it.
/// </summary>
public class AccountDetail
{
    public AccountDetail(IAccount account, IdentityType identityType = IdentityType.B2C)
    {
        Account = account;
        IdentityType = identityType;
    }

    public IAccount Account { get; }
    public IdentityType IdentityType { get; }
}
