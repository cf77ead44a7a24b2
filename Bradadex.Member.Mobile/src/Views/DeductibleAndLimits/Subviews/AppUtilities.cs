namespace Bradadex.Member.Mobile.Shared.Utilities;

public static class AppUtilities
{
    /// <summary>
    /// The enum value named by the text (case-insensitive), or null when none matches.
    /// </summary>
    public static T? GetEnumValue<T>(string value) where T : struct, Enum =>
        Enum.TryParse(value, true, out T result) ? result : null;
}
