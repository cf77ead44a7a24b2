/*
 * Reads a dictionary entry as type T; a null dictionary, missing key, stored null or other type
 * gives false and default.
 */
namespace Bradadex.Member.Mobile.Extensions;

public static class IDictionaryExtensions
{
    public static bool TryGetValue<T>(
        this IDictionary<string, object?> dictionary,
        string key,
        out T value)
    {
        value = default;
        if (dictionary?.TryGetValue(key, out var valueObj) is true &&
            valueObj is T validValue)
        {
            value = validValue;
            return true;
        }

        return false;
    }
}
