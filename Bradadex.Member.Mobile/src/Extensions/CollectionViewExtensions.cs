namespace Bradadex.Member.Mobile.Extensions;

public static class CollectionViewExtensions
{
    /// <summary>
    /// The views the collection view currently shows (its children in the visual tree).
    /// </summary>
    public static IEnumerable<IView> GetChildrenVT(this CollectionView collectionView) =>
        ((IVisualTreeElement)collectionView).GetVisualChildren().OfType<IView>();
}
