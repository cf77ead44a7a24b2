namespace Bradadex.Member.Mobile;

public static class RegexConstants
{
    /// <summary>
    /// Accepts a 10-digit number with optional parentheses around the area code and an optional
    /// '-', '.' or space between parts. For example "(555) 123-4567", "555.123.4567" and
    /// "5551234567" all match, and groups 1–3 capture 555, 123 and 4567.
    /// </summary>
    public const string PhoneNumber = @"^\(?([0-9]{3})\)?[-. ]?([0-9]{3})[-. ]?([0-9]{4})$";
    /// <summary>
    /// Regex to find a URL in a string. Note:Max length (256) sets the max length of the TLD for the URL.
    /// https://stackoverflow.com/questions/1547190/regex-expression-to-match-a-url-and-capture-its-parts/7108260#7108260
    /// </summary>
    public const string UrlRegex = @"(?:[hH]ttp[s]?:\/\/.)?(?:www\.)?[-a-zA-Z0-9@%._\+~#=]{2,256}\.[a-z]{2,6}\b(?:[-a-zA-Z0-9@:%_\+.~#?&\/\/=]*)";
}
