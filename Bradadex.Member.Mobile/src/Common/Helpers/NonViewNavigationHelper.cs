using Microsoft.Maui.Controls;

namespace Bradadex.Member.Mobile.Common.Helpers;

/// <summary>
/// Navigation parameters handed to the target page, by name.
/// </summary>
public class NavigationDictionary : Dictionary<string, object>
{
}

/// <summary>
/// Navigation started from code that holds no page (view models, helpers), through the Shell.
/// </summary>
public static class NonViewNavigationHelper
{
    public static Task ToPageAsync(string targetPageName, NavigationDictionary navParams) =>
        Shell.Current.GoToAsync(targetPageName, navParams);
}
