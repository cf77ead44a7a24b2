namespace Bradadex.Member.Mobile.Views.PrimaryCareProvider;

/// <summary>
/// Makes elements that only react to tap gestures reachable by screen readers: each tappable
/// label is put in the accessibility tree, described by its text and announced as a button.
/// </summary>
public static class AccessibleGestureProvider
{
    public static void SetAccessibilityProperties(Page page)
    {
        if (string.IsNullOrEmpty(SemanticProperties.GetDescription(page)))
            SemanticProperties.SetDescription(page, page.Title);
    }

    public static void StartHierarchyAccessibility(Element root)
    {
        if (root is View view && view.GestureRecognizers.OfType<TapGestureRecognizer>().Any())
        {
            AutomationProperties.SetIsInAccessibleTree(view, true);
            if (view is Label label && string.IsNullOrEmpty(SemanticProperties.GetDescription(label)))
                SemanticProperties.SetDescription(label, label.Text);
            SemanticProperties.SetHint(view, "Button");
        }

        foreach (var child in ((IElementController)root).LogicalChildren)
            StartHierarchyAccessibility(child);
    }
}
