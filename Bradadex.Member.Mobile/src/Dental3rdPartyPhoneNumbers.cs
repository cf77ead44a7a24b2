/*
 * One dental vendor phone number, stored as hyphen-separated digits.
 */
namespace Bradadex.Member.Mobile;

public static class Dental3rdPartyPhoneNumbers
{
    public const string Liberty = "1-866-544-5163";
}
