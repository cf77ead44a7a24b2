namespace Bradadex.Member.Mobile;

/// <summary>
/// Keys of the values handed to a page through Shell navigation, read through nameof.
/// </summary>
public static class AppNavigationParameters
{
    public const string PrimaryCareProvider = nameof(PrimaryCareProvider);
}
