/*
 * Lets XAML bind a target item, a ScrollToPosition and an animation flag onto a ScrollView, and
 * scrolls to the child view showing that item when it is not already on screen. Property changes
 * run AddOrUpdate, which reuses or creates the single behavior and calls Update, as attaching
 * does. Update finds the child whose BindingContext is the item, compares its bounds with the
 * current viewport widened by a margin, and only when it lies outside hands the scroll to
 * IMainThreadService. The scroll is issued twice: once to the element and once to a point computed
 * beforehand.
 */
using Bradadex.Member.Mobile.Services;

namespace Bradadex.Member.Mobile.Behavior
{
    public class ScrollViewScrollToBehavior : Behavior<ScrollView>
    {
        /// <summary>
        /// Widens the viewport on every side before the visibility test, so an element sitting just
        /// past an edge counts as visible.
        /// </summary>
        private const double ScrollToMargin = 4;

        public static readonly BindableProperty ScrollToPositionProperty =
            BindableProperty.CreateAttached(
                "ScrollToPosition",
                typeof(ScrollToPosition),
                typeof(ScrollViewScrollToBehavior),
                ScrollToPosition.MakeVisible,
                BindingMode.OneWay,
                null,
                (bindable, _, _) => AddOrUpdate(bindable as ScrollView));

        public static readonly BindableProperty ScrollToItemProperty =
            BindableProperty.CreateAttached(
                "ScrollToItem",
                typeof(object),
                typeof(ScrollViewScrollToBehavior),
                null,
                BindingMode.OneWay,
                null,
                (bindable, _, _) => AddOrUpdate(bindable as ScrollView));

        public static readonly BindableProperty ScrollToAnimatedProperty =
            BindableProperty.CreateAttached(
                "ScrollToAnimated",
                typeof(bool),
                typeof(ScrollViewScrollToBehavior),
                false,
                BindingMode.OneWay,
                null,
                (bindable, _, _) => AddOrUpdate(bindable as ScrollView));

        public static ScrollToPosition GetScrollToPosition(BindableObject view) =>
            (ScrollToPosition)view.GetValue(ScrollToPositionProperty);

        public static void SetScrollToPosition(BindableObject view, ScrollToPosition value) =>
            view.SetValue(ScrollToPositionProperty, value);

        public static object GetScrollToItem(BindableObject view) =>
            view.GetValue(ScrollToItemProperty);

        public static void SetScrollToItem(BindableObject view, object value) =>
            view.SetValue(ScrollToItemProperty, value);

        public static bool GetScrollToAnimated(BindableObject view) =>
            (bool)view.GetValue(ScrollToAnimatedProperty);

        public static void SetScrollToAnimated(BindableObject view, bool value) =>
            view.SetValue(ScrollToAnimatedProperty, value);

        private static void AddOrUpdate(ScrollView scrollView)
        {
            if (scrollView is null)
            {
                return;
            }

            // Only the first existing instance is reused; when one is created, adding it runs
            // OnAttachedTo, so Update runs twice on that first change.
            var behavior = scrollView.Behaviors.OfType<ScrollViewScrollToBehavior>().FirstOrDefault();
            if (behavior is null)
            {
                behavior = new ScrollViewScrollToBehavior();
                scrollView.Behaviors.Add(behavior);
            }
            behavior.Update();
        }

        private ScrollView _scrollView;
        private IMainThreadService _mainThreadService;

        protected override void OnAttachedTo(ScrollView bindable)
        {
            base.OnAttachedTo(bindable);
            _scrollView = bindable;
            Update();
        }

        protected override void OnDetachingFrom(ScrollView bindable)
        {
            base.OnDetachingFrom(bindable);
            _scrollView = null;
            _mainThreadService = null;
        }

        private void Update()
        {
            // Null until the view has a handler; Update exits and a later property change retries
            // the lookup.
            _mainThreadService ??= _scrollView?.Handler?.MauiContext?.Services?.GetService<IMainThreadService>();
            if (_mainThreadService is null || _scrollView is null) return;

            var scrollToItem = GetScrollToItem(_scrollView);
            if (scrollToItem is null) return;
            var scrollToElement = GetElement(_scrollView, scrollToItem);
            if (scrollToElement is null) return;

            // Example: ScrollY 100 and Height 500 give a rectangle from Y 96 with height 508,
            // covering 96 to 604.
            var scrollViewBounds = new Rect(
                _scrollView.ScrollX - ScrollToMargin,
                _scrollView.ScrollY - ScrollToMargin,
                _scrollView.Width + (ScrollToMargin * 2),
                _scrollView.Height + (ScrollToMargin * 2));
            // Contains is true only when the element's whole Bounds fit inside, so a partly
            // visible element still scrolls. Bounds are relative to the element's parent, which is
            // the scrolled content Layout.
            if (scrollViewBounds.Contains(scrollToElement.Bounds)) return;

            var scrollToPosition = GetScrollToPosition(_scrollView);
            var scrollToAnimated = GetScrollToAnimated(_scrollView);
            ScrollTo(_mainThreadService, _scrollView, scrollToElement, scrollToPosition, scrollToAnimated);
        }

        private static VisualElement GetElement(ScrollView scrollView, object item)
        {
            // Only a Layout as direct content is searched; any other content means no match and no
            // scroll.
            if (scrollView.Content is not Layout scrollViewLayout)
            {
                return null;
            }

            // Searches direct children only, not nested ones, and `==` on object compares
            // references, so the first child bound to that exact instance wins.
            return scrollViewLayout
                .Children
                .OfType<VisualElement>()
                .FirstOrDefault(child => child.BindingContext == item);
        }

        private static void ScrollTo(IMainThreadService mainThreadService, ScrollView scrollView, VisualElement element, ScrollToPosition position, bool animated)
        {
            mainThreadService.BeginDeferredInvokeOnMainThread(async () =>
            {
                // Get the ScrollTo position as a Point
                var scrollTo = scrollView.GetScrollPositionForElement(element, position);
                // scrollView.ScrollToAsync doesn't always put the element as close to the top as possible
                // so it's immediately re-issued resulting in two best attempt scroll operations achieving top.
                await scrollView.ScrollToAsync(element, position, animated);
                // Not awaited, and never animated, so this final jump runs without the lambda
                // waiting for it to finish.
                scrollView.ScrollToAsync(scrollTo.X, scrollTo.Y, false);
            });
        }
    }
}
