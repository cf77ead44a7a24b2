/*
 * City, state and county of a member, held by Member.ContactInformation.
 */
namespace Bradadex.Member.Mobile.Models;

public class ContactInformation
{
    public string City { get; set; }

    public string State { get; set; }

    public string County { get; set; }
}
