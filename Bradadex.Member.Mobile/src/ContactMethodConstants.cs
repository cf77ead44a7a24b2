/*
 * The two contact method names, written as plain capitalized words.
 */
namespace Bradadex.Member.Mobile;

public static class ContactMethodConstants
{
    public const string Email = "Email";
    public const string Mail = "Mail";
}
