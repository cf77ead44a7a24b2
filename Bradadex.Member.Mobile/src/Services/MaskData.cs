/*
 * Masks an identifier for display or logging by trimming it, classifying it and then hiding most
 * of its characters. Input is tested as an email first, then as a phone number, then as all
 * digits. Blank input, or input that matches none of these, yields an empty string.
 */
using Bradadex.Member.Mobile.Controls;

namespace Bradadex.Member.Mobile.Services
{
    public static class MaskData
    {
        public static string Mask(string input)
        {
            if (string.IsNullOrWhiteSpace(input))
            {
                return string.Empty;
            }

            input = input.Trim();

            // Order matters: any string containing both '@' and '.' is masked as an email, even if
            // it would also pass the phone check.
            if (IsEmail(input))
            {
                return MaskEmail(input);
            }
            else if (IsPhone(input))
            {
                return MaskPhone(input);
            }
            else if (IsMPI(input))
            {
                return MaskName(input);
            }

            return string.Empty;
        }

        private static bool IsEmail(string input)
        {
            return input.Contains("@", StringComparison.OrdinalIgnoreCase) && input.Contains(".", StringComparison.OrdinalIgnoreCase);
        }

        private static bool IsPhone(string input)
        {
            var validator = new IsValidPhoneNumber<string>();
            return validator.Check(input);
        }

        private static bool IsMPI(string input)
        {
            return input.All(char.IsDigit);
        }

        private static string MaskEmail(string email)
        {
            string[] parts = email.Split('@');
            string username = parts[0];
            string domain = parts[1];

            string maskedUsername = username.Length <= 2
                ? new string('*', username.Length)
                : username.Substring(0, 2) + new string('*', username.Length - 2);

            return $"{maskedUsername}@{domain}";
        }

        private static string MaskPhone(string phone)
        {
            // Shows only the last four characters, so "5551234567" becomes "******4567".
            return new string('*', phone.Length - 4) + phone[^4..];
        }

        private static string MaskName(string mpi)
        {
            return mpi[0] + new string('*', mpi.Length - 1);
        }
    }
}
