namespace Bradadex.Member.Mobile.Behavior.Window;

/// <summary>
/// Window settings a page sets as attached properties. IgnoreWindowInsets true lets the page draw
/// edge to edge, under the status and navigation bars (e.g. behind a full-screen loading
/// screen); false keeps its content clear of them, while still letting it flow under the keyboard.
/// </summary>
public static class WindowBehavior
{
    public static readonly BindableProperty IgnoreWindowInsetsProperty =
        BindableProperty.CreateAttached("IgnoreWindowInsets", typeof(bool), typeof(WindowBehavior), false,
            propertyChanged: (bindable, _, value) =>
            {
                if (bindable is ContentPage page)
                {
                    page.SafeAreaEdges = (bool)value ? SafeAreaEdges.None : new SafeAreaEdges(SafeAreaRegions.Container);
                }
            });

    public static bool GetIgnoreWindowInsets(BindableObject view) => (bool)view.GetValue(IgnoreWindowInsetsProperty);

    public static void SetIgnoreWindowInsets(BindableObject view, bool value) => view.SetValue(IgnoreWindowInsetsProperty, value);
}
