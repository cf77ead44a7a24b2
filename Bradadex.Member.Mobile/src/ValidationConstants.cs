namespace Bradadex.Member.Mobile;

/// <summary>
/// These rules are a minimum set of rules that we can expand upon and use after a discussion.
/// </summary>
public static class ValidationConstants
{
    public const string EmailRegex = @"^(?!\.)(""([^""\r\\]|\\[""\r\\])*""|([-a-z0-9!#$%&'*+/=?^_`{|}~]|(?<!\.)\.)*)(?<!\.)@[a-z0-9][\w\.-]*[a-z0-9]\.[a-z][a-z\.]*[a-z]$";
    /// <summary>
    /// Matches one non-digit. Replacing every match with "" keeps only the digits, e.g. "(555)
    /// 123-4567" becomes "5551234567".
    /// </summary>
    public const string NumberRegex = @"[^\d]";
    /// <summary>
    /// Accepts "(555) 123-4567", "555-123-4567" and "5551234567". Unlike
    /// RegexConstants.PhoneNumber, it rejects dots and spaces between groups.
    /// </summary>
    public const string PhoneRegex = @"^((\(\d{3}\) ?)|[0-9]{3}-|[0-9]{3})([0-9]{3}-|[0-9]{3})[0-9]{4}$";
    /// <summary>
    /// Regex to find a URL in a string. Note:Max length (256) sets the max length of the TLD for the URL.
    /// https://stackoverflow.com/questions/1547190/regex-expression-to-match-a-url-and-capture-its-parts/7108260#7108260
    /// </summary>
    public const string UrlRegex = @"(?:http[s]?:\/\/.)?(?:www\.)?[-a-zA-Z0-9@%._\+~#=]{2,256}\.[a-z]{2,6}\b(?:[-a-zA-Z0-9@:%_\+.~#?&\/\/=]*)";
	public const string UrlProtocolRegex = @"(?:http[s]?:\/\/)";
    /// <summary>
    /// Anchored only at the start, so "12345-6789" and "123456" match, while "1234" does not.
    /// </summary>
    public const string ZipRegex = @"^\d{5}";
}
