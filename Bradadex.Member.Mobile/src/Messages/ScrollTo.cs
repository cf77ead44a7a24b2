namespace Bradadex.Member.Mobile.Messages;

/// <summary>
/// Asks the visible page to scroll its collection view and/or its scroll view.
/// </summary>
public class ScrollTo
{
    public enum ScrollPosition
    {
        None,
        Start,
        End
    }

    public ScrollTo(ScrollPosition collectionView, ScrollPosition scrollView = ScrollPosition.None)
    {
        CollectionView = collectionView;
        ScrollView = scrollView;
    }

    public ScrollPosition CollectionView { get; }

    public ScrollPosition ScrollView { get; }
}
