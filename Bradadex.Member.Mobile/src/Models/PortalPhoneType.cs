/*
 * Phone kinds; Unknown is 0 and so the default value.
 */
namespace Bradadex.Member.Mobile.Models;

public enum PortalPhoneType
{
    Unknown,
    Home,
    Mobile,
    Landline
}
