using Bradadex.Member.Mobile.Models.Observables;
using System.Linq;
using System.Text.RegularExpressions;

namespace Bradadex.Member.Mobile.Controls;

public class IsValidPhoneNumber<T> : IValidationRule<T>
{
    public RuleType RuleType { get; set; }
    public LocalizedString? ValidationMessage { get; set; }

    /// <summary>
    /// An empty string passes but null fails, unlike the other rules that accept null.
    /// </summary>
    public bool Check(T value)
    {
        return value is string str && (string.IsNullOrEmpty(str) || IsValidNumber(str));
    }

    private bool IsValidNumber(string phoneNumber)
    {
        // Extract only digits from the phone number
        var digitsOnly = new string(phoneNumber.Where(c => char.IsDigit(c)).ToArray());

        // Require exactly 10 digits
        if (!Regex.IsMatch(digitsOnly, @"^\d{10}$"))
            return false;

        // Reject numbers with all repeated digits (e.g., 1111111111, 9999999999)
        if (Regex.IsMatch(digitsOnly, @"^(\d)\1{9}$"))
            return false;

        // Additional check: reject obviously fake patterns
        if (digitsOnly == "0123456789" || digitsOnly == "9876543210")
            return false;

        // Validate the format
        return Regex.IsMatch(phoneNumber, @"^((\(\d{3}\) ?)|[0-9]{3}-|[0-9]{3})([0-9]{3}-|[0-9]{3})[0-9]{4}$");
    }
}
