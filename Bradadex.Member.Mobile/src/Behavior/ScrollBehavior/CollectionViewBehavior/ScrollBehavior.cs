#if ANDROID
using Android.Content;
using Android.Views;
#endif
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using Microsoft.Maui.Platform;
using System.Reactive.Linq;
#if ANDROID
using View = Android.Views.View;
#endif

namespace Bradadex.Member.Mobile.Behavior.ScrollBehavior.CollectionViewBehavior;

/// <summary>
/// CollectionView version of the scroll behavior; it has the same flow, but offsets come from
/// ItemsViewScrolledEventArgs.
/// </summary>
public class ScrollBehavior : PlatformBehavior<CollectionView>
{
    GestureStatus _gestureStatus = GestureStatus.Completed;
    System.Reactive.Disposables.CompositeDisposable? _disposables;

    Point _lastScroll;
    bool _scrollRunning;
    IDisposable? _scrollObservable;
    IDisposable? _scrollEndObservable;

#if ANDROID
    protected override void OnAttachedTo(CollectionView bindable, View platformView)
    {
        base.OnAttachedTo(bindable, platformView);

        // Without a ViewGroup that has a Context, the behavior stays inert and _disposables stays
        // null.
        if (platformView is not ViewGroup viewGroup || platformView.Context is not Context context)
        {
            return;
        }

        _disposables = [];

        var scrollGestureDetector = new ScrollGestureDetector(context, OnGestureStatusChanged);

        _disposables.Add(SubscribeToScrollGesture(viewGroup, scrollGestureDetector));

        // Touches are taken from the list view and its first child; a child added later is hooked
        // when it appears.
        if (viewGroup.ChildCount > 0 && viewGroup.GetChildAt(0) is { } child)
        {
            _disposables.Add(SubscribeToScrollGesture(child, scrollGestureDetector));
        }
        else
        {
            var childViewAddedDisposable = System.Reactive.Linq.Observable.FromEventPattern<ViewGroup.ChildViewAddedEventArgs>(handler => viewGroup.ChildViewAdded += handler, handler => viewGroup.ChildViewAdded -= handler)
                .Subscribe(ep =>
                {
                    if (ep.EventArgs.Child is null)
                    {
                        return;
                    }

                    _disposables?.Add(SubscribeToScrollGesture(ep.EventArgs.Child, scrollGestureDetector));
                });

            _disposables.Add(childViewAddedDisposable);
        }

        OnAttachedToView(bindable);
    }

    protected override void OnDetachedFrom(CollectionView bindable, View platformView)
    {
        base.OnDetachedFrom(bindable, platformView);

        try
        {
            _disposables?.Dispose();
        }
        catch { }

        OnDetachedFromView(bindable);
    }

    IDisposable SubscribeToScrollGesture(View view, ScrollGestureDetector scrollGestureDetector)
    {
        return System.Reactive.Linq.Observable.FromEventPattern<View.TouchEventArgs>(handler => view.Touch += handler, handler => view.Touch -= handler)
                                              .Subscribe(ep =>
                                              {
                                                  scrollGestureDetector.OnTouchEvent(ep.EventArgs.Event);
                                                  // Handled stays false so the list still scrolls
                                                  // normally.
                                                  ep.EventArgs.Handled = false;
                                              });
    }
#endif

    /// <summary>
    /// Any existing ScrollBehavior is replaced on every change; null removes it without adding a
    /// new one.
    /// </summary>
    public static readonly BindableProperty OnScrolledProperty =
        BindableProperty.CreateAttached("OnScrolled",
                                        typeof(EventHandler<OnScrolledEventArgs>),
                                        typeof(ScrollBehavior),
                                        default(EventHandler<OnScrolledEventArgs>),
                                        propertyChanged: (bindable, _, value) =>
                                        {
                                            if (bindable is not CollectionView collectionView)
                                            {
                                                return;
                                            }

                                            var existingBehavior = collectionView.Behaviors.OfType<ScrollBehavior>().FirstOrDefault();

                                            if (existingBehavior is not null)
                                            {
                                                collectionView.Behaviors.Remove(existingBehavior);
                                            }

                                            if (value is EventHandler<OnScrolledEventArgs>)
                                            {
                                                collectionView.Behaviors.Add(new ScrollBehavior());
                                            }
                                        });

    public static EventHandler<OnScrolledEventArgs>? GetOnScrolled(BindableObject view) =>
        (EventHandler<OnScrolledEventArgs>?)view.GetValue(OnScrolledProperty);

    public static void SetOnScrolled(BindableObject view, EventHandler<OnScrolledEventArgs> value) =>
        view.SetValue(OnScrolledProperty, value);

    void OnAttachedToView(CollectionView collectionView)
    {
        _scrollObservable = System.Reactive.Linq.Observable.FromEventPattern<EventHandler<ItemsViewScrolledEventArgs>, ItemsViewScrolledEventArgs>(
            handler => collectionView.Scrolled += handler,
            handler => collectionView.Scrolled -= handler)
            .Select(e => new Point(e.EventArgs.HorizontalOffset, e.EventArgs.VerticalOffset))
            .Subscribe(scroll =>
            {
                // The first event of a drag sets the baseline, so the first delta is zero.
                if (_gestureStatus == GestureStatus.Started)
                {
                    _lastScroll = scroll;
                }

                if (_gestureStatus is GestureStatus.Started or GestureStatus.Running)
                {
                    // e.g. offsets (0,300) then (0,340) give a delta of (0,40).
                    var delta = scroll - _lastScroll;

                    GetOnScrolled(collectionView)?.Invoke(collectionView, new OnScrolledEventArgs(_gestureStatus, scroll, new Point(delta.Width, delta.Height)));

                    _lastScroll = scroll;
                    _scrollRunning = true;
                }

                _scrollEndObservable?.Dispose();

                // Restarted on every scroll event; the end fires 50 ms after scrolling stops and
                // the gesture is over.
                _scrollEndObservable = System.Reactive.Linq.Observable.Interval(TimeSpan.FromMilliseconds(50))
                                                                       .Subscribe(_ =>
                                                                       {
                                                                           // The _scrollRunning check stops the poll from
                                                                           // calling EndScroll once the scroll has already
                                                                           // ended.
                                                                           if (!_scrollRunning || _gestureStatus is not (GestureStatus.Completed or GestureStatus.Canceled))
                                                                           {
                                                                               return;
                                                                           }

                                                                           EndScroll(collectionView, _gestureStatus);
                                                                       });
            });
    }

    void OnDetachedFromView(CollectionView collectionView)
    {
        _scrollEndObservable?.Dispose();
        _scrollObservable?.Dispose();

        EndScroll(collectionView, GestureStatus.Canceled);
    }

    void OnGestureStatusChanged(GestureStatus status)
    {
        // Started while a scroll is still being reported becomes Running, keeping the current
        // baseline.
        if (_scrollRunning && status is GestureStatus.Started or GestureStatus.Running)
        {
            _gestureStatus = GestureStatus.Running;
        }
        else
        {
            _gestureStatus = status;
        }
    }

    void EndScroll(CollectionView collectionView, GestureStatus status)
    {
        if (!_scrollRunning)
        {
            return;
        }

        // The final event's Total is the last offset reported during the drag, not a fresh read
        // from the view, and its Delta is zero.
        var lastScroll = _lastScroll;
        _lastScroll = Point.Zero;

        _scrollRunning = false;

        collectionView.Dispatcher.Dispatch(() =>
        {
            GetOnScrolled(collectionView)?.Invoke(collectionView, new OnScrolledEventArgs(status, new Point(lastScroll.X, lastScroll.Y), Point.Zero));
        });
    }
}
