/*
 * Looks up a key in the application's resource dictionary, returning the default when there is no
 * current application, no such key, or a value of another type.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;

namespace Bradadex.Member.Mobile.Helpers;

public static class ResourcesHelper
{
    public static T? GetValue<T>(string key, T? defaultValue = default)
    {
        if (Application.Current?.Resources is not ResourceDictionary resources)
        {
            return defaultValue;
        }

        if (resources.TryGetValue(key, out var value) && value is T typedValue)
        {
            return typedValue;
        }

        return defaultValue;
    }
}
