/*
 * Plain data holder for the MfaPhoneNumber string and the account email, with no validation.
 */
namespace Bradadex.Member.Mobile.Models
{
    public class SignInAndSecuritySection
    {
        public string MfaPhoneNumber { get; set; }
        public string AccountEmail { get; set; }
    }
}
