/*
 * B2C is the sole identity kind, so a default IdentityType value is B2C.
 */
namespace Bradadex.Member.Mobile.Services.Abstractions.ServiceModels.Authentication
{
    public enum IdentityType
    {
        B2C
    }
}
