/*
 * A support number; both members hold identical text.
 */
namespace Bradadex.Member.Mobile;

public static class FindCareConstants
{
    public const string DoctorSearchSupportNumber = "1-800-555-0104";
    public const string DoctorSearchPhoneNumberAsText = "1-800-555-0104";
}
