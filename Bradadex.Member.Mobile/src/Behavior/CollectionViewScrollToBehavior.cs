/*
 * Lets XAML bind a target item, a ScrollToPosition and an animation flag onto a CollectionView as
 * attached properties, and scrolls the view to that item whenever any of them changes. Each
 * property's change callback runs AddOrUpdate, which reuses or creates the one behavior instance
 * in the view's Behaviors and calls Update; attaching calls Update as well. Update lazily resolves
 * IMainThreadService from the view handler's services, reads the three properties and dispatches
 * the scroll. Nothing happens until the view has a handler and the item is non-null.
 */
using Bradadex.Member.Mobile.Services;

namespace Bradadex.Member.Mobile.Behavior
{
    public class CollectionViewScrollToBehavior : Behavior<CollectionView>
    {
        /// <summary>
        /// Defaults to MakeVisible. The `as` cast yields null when the property is set on something
        /// other than a CollectionView, and AddOrUpdate then does nothing.
        /// </summary>
        public static readonly BindableProperty ScrollToPositionProperty =
            BindableProperty.CreateAttached(
                "ScrollToPosition",
                typeof(ScrollToPosition),
                typeof(CollectionViewScrollToBehavior),
                ScrollToPosition.MakeVisible,
                BindingMode.OneWay,
                null,
                (bindable, _, _) => AddOrUpdate(bindable as CollectionView));

        public static readonly BindableProperty ScrollToItemProperty =
            BindableProperty.CreateAttached(
                "ScrollToItem",
                typeof(object),
                typeof(CollectionViewScrollToBehavior),
                null,
                BindingMode.OneWay,
                null,
                (bindable, _, _) => AddOrUpdate(bindable as CollectionView));

        public static readonly BindableProperty ScrollToAnimateProperty =
            BindableProperty.CreateAttached(
                "ScrollToAnimate",
                typeof(bool),
                typeof(CollectionViewScrollToBehavior),
                false,
                BindingMode.OneWay,
                null,
                (bindable, _, _) => AddOrUpdate(bindable as CollectionView));

        public static ScrollToPosition GetScrollToPosition(BindableObject view) =>
            (ScrollToPosition)view.GetValue(ScrollToPositionProperty);

        public static void SetScrollToPosition(BindableObject view, ScrollToPosition value) =>
            view.SetValue(ScrollToPositionProperty, value);

        public static object GetScrollToItem(BindableObject view) =>
            view.GetValue(ScrollToItemProperty);

        public static void SetScrollToItem(BindableObject view, object value) =>
            view.SetValue(ScrollToItemProperty, value);

        public static bool GetScrollToAnimate(BindableObject view) =>
            (bool)view.GetValue(ScrollToAnimateProperty);

        public static void SetScrollToAnimate(BindableObject view, bool value) =>
            view.SetValue(ScrollToAnimateProperty, value);

        private static void AddOrUpdate(CollectionView collectionView)
        {
            if (collectionView is null)
            {
                return;
            }

            // Reusing the first existing instance keeps repeated property changes from stacking
            // behaviors. When one is created, adding it runs OnAttachedTo, which already calls
            // Update, so Update runs twice on that first change.
            var behavior = collectionView.Behaviors.OfType<CollectionViewScrollToBehavior>().FirstOrDefault();
            if (behavior is null)
            {
                behavior = new CollectionViewScrollToBehavior();
                collectionView.Behaviors.Add(behavior);
            }
            behavior.Update();
        }

        private CollectionView _collectionView;
        /// <summary>
        /// Resolved once per attachment and cleared on detach, so a reattached view looks it up
        /// again.
        /// </summary>
        private IMainThreadService _mainThreadService;

        protected override void OnAttachedTo(CollectionView bindable)
        {
            base.OnAttachedTo(bindable);
            _collectionView = bindable;
            Update();
        }

        protected override void OnDetachingFrom(CollectionView bindable)
        {
            base.OnDetachingFrom(bindable);
            _collectionView = null;
            _mainThreadService = null;
        }

        private void Update()
        {
            // Before the view is rendered the handler chain can be null, so the lookup fails and
            // Update exits; a later property change retries it.
            _mainThreadService ??= _collectionView?.Handler?.MauiContext?.Services?.GetService<IMainThreadService>();
            if (_mainThreadService is null || _collectionView is null) return;

            var scrollToItem = GetScrollToItem(_collectionView);
            // Setting the item back to null leaves the current scroll where it is.
            if (scrollToItem is null) return;

            var scrollToPosition = GetScrollToPosition(_collectionView);
            var scrollToAnimate = GetScrollToAnimate(_collectionView);

            // The item, position and flag are read now, before the dispatcher runs, so the scroll
            // uses the values present at the time of the change.
            _collectionView.Dispatcher.Dispatch(() => ScrollTo(_mainThreadService, _collectionView, scrollToItem, scrollToPosition, scrollToAnimate));
        }

        private static void ScrollTo(IMainThreadService mainThreadService, CollectionView collectionView, object item, ScrollToPosition position, bool animate)
        {
            mainThreadService.BeginDeferredInvokeOnMainThread(() =>
            {
                collectionView.ScrollTo(item, position: position, animate: animate);
            });
        }
    }
}
