#if ANDROID
using Android.Views;
#endif
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Graphics;
using System.Reactive.Linq;
#if ANDROID
using View = Android.Views.View;
#endif

namespace Bradadex.Member.Mobile.Behavior.ScrollBehavior;

/// <summary>
/// Android-only behavior that turns drags on a ScrollView into OnScrolled calls: Started/Running
/// with per-event deltas while the finger is down, then one final Completed or Canceled once the
/// gesture has ended.
/// </summary>
public class ScrollBehavior : PlatformBehavior<ScrollView>
{
    GestureStatus _gestureStatus = GestureStatus.Completed;
    System.Reactive.Disposables.CompositeDisposable _disposables;

    Point _lastScroll;
    bool _scrollRunning;
    IDisposable _scrollObservable;
    IDisposable _scrollEndObservable;

#if ANDROID
    protected override void OnAttachedTo(ScrollView bindable, View platformView)
    {
        base.OnAttachedTo(bindable, platformView);

        // Without a MauiScrollView that has a Context there is nothing to listen to, so the
        // behavior stays inert and _disposables stays null.
        if (!(platformView is Microsoft.Maui.Platform.MauiScrollView nativeScrollView) ||
            nativeScrollView.Context is null)
        {
            return;
        }

        _disposables = [];

        var scrollGestureDetector = new ScrollGestureDetector(nativeScrollView.Context, OnGestureStatusChanged);

        _disposables.Add(SubscribeToScrollGesture(nativeScrollView, scrollGestureDetector));

        // Touches are taken from both the scroll view and its first child, since either may
        // receive them; if the child is not there yet, it is hooked when it is added.
        if (nativeScrollView.ChildCount > 0 && nativeScrollView.GetChildAt(0) is { } child)
        {
            _disposables.Add(SubscribeToScrollGesture(child, scrollGestureDetector));
        }
        else
        {
            var childViewAddedDisposable = System.Reactive.Linq.Observable.FromEventPattern<ViewGroup.ChildViewAddedEventArgs>(handler => nativeScrollView.ChildViewAdded += handler, handler => nativeScrollView.ChildViewAdded -= handler)
                                                                           .Subscribe(ep =>
                                                                           {
                                                                               if (ep.EventArgs.Child is null)
                                                                               {
                                                                                   return;
                                                                               }

                                                                               // The null check covers a child added after detach
                                                                               // has disposed the set.
                                                                               _disposables?.Add(SubscribeToScrollGesture(ep.EventArgs.Child, scrollGestureDetector));
                                                                           });

            _disposables.Add(childViewAddedDisposable);
        }

        OnAttachedToView(bindable);
    }

    protected override void OnDetachedFrom(ScrollView bindable, View platformView)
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
                                                  // Handled stays false so the view still scrolls; the
                                                  // detector only observes the touches.
                                                  ep.EventArgs.Handled = false;
                                              });
    }
#endif

    /// <summary>
    /// Setting a handler replaces any ScrollBehavior on the view with a new one; setting null only
    /// removes it, so at most one is ever attached.
    /// </summary>
    public static readonly BindableProperty OnScrolledProperty =
        BindableProperty.CreateAttached("OnScrolled",
                                        typeof(EventHandler<OnScrolledEventArgs>),
                                        typeof(ScrollBehavior),
                                        default(EventHandler<OnScrolledEventArgs>),
                                        propertyChanged: (bindable, _, value) =>
                                        {
                                            if (bindable is not ScrollView scrollView)
                                            {
                                                return;
                                            }

                                            var existingBehavior = scrollView.Behaviors.OfType<ScrollBehavior>().FirstOrDefault();

                                            if (existingBehavior is not null)
                                            {
                                                scrollView.Behaviors.Remove(existingBehavior);
                                            }

                                            if (value is EventHandler<OnScrolledEventArgs>)
                                            {
                                                scrollView.Behaviors.Add(new ScrollBehavior());
                                            }
                                        });

    public static EventHandler<OnScrolledEventArgs> GetOnScrolled(BindableObject view) =>
        (EventHandler<OnScrolledEventArgs>)view.GetValue(OnScrolledProperty);

    public static void SetOnScrolled(BindableObject view, EventHandler<OnScrolledEventArgs> value) =>
        view.SetValue(OnScrolledProperty, value);

    void OnAttachedToView(ScrollView scrollView)
    {
        _scrollObservable = System.Reactive.Linq.Observable.FromEventPattern<EventHandler<ScrolledEventArgs>, ScrolledEventArgs>(
            handler => scrollView.Scrolled += handler,
            handler => scrollView.Scrolled -= handler)
            .Select(e => new Point(e.EventArgs.ScrollX, e.EventArgs.ScrollY))
            .Subscribe(scroll =>
            {
                // On the first scroll event of a drag the baseline is the current offset, so the
                // first delta is zero rather than the distance from an earlier position.
                if (_gestureStatus == GestureStatus.Started)
                {
                    _lastScroll = scroll;
                }

                if (_gestureStatus is GestureStatus.Started or GestureStatus.Running)
                {
                    // Point minus Point yields a Size; e.g. (0,120) - (0,100) gives a delta of
                    // (0,20).
                    var delta = scroll - _lastScroll;

                    GetOnScrolled(scrollView)?.Invoke(scrollView, new OnScrolledEventArgs(_gestureStatus, scroll, new Point(delta.Width, delta.Height)));

                    _lastScroll = scroll;
                    _scrollRunning = true;
                }

                // Each scroll event restarts a 50 ms poll, so scrolling after the finger lifts
                // (for example a fling) keeps postponing the end report.
                _scrollEndObservable?.Dispose();

                _scrollEndObservable = System.Reactive.Linq.Observable.Interval(TimeSpan.FromMilliseconds(50))
                                                                       .Subscribe(_ =>
                                                                       {
                                                                           // The end is reported only after the gesture is
                                                                           // Completed or Canceled; until then the poll keeps
                                                                           // ticking.
                                                                           if (_gestureStatus is not (GestureStatus.Completed or GestureStatus.Canceled))
                                                                           {
                                                                               return;
                                                                           }

                                                                           EndScroll(scrollView, _gestureStatus);
                                                                       });
            });
    }

    void OnDetachedFromView(ScrollView scrollView)
    {
        _scrollEndObservable?.Dispose();
        _scrollObservable?.Dispose();

        // Detaching while a drag is in progress still sends listeners a final Canceled.
        EndScroll(scrollView, GestureStatus.Canceled);
    }

    void OnGestureStatusChanged(GestureStatus status)
    {
        // Once scroll events have been reported, a new Started is folded into Running so that
        // _lastScroll is not reset mid-scroll.
        if (_scrollRunning && status is GestureStatus.Started or GestureStatus.Running)
        {
            _gestureStatus = GestureStatus.Running;
        }
        else
        {
            _gestureStatus = status;
        }
    }

    void EndScroll(ScrollView scrollView, GestureStatus status)
    {
        if (!_scrollRunning)
        {
            return;
        }

        // EndScroll runs at most once per scroll, because _scrollRunning is cleared here and
        // checked above.
        _lastScroll = Point.Zero;

        _scrollRunning = false;

        // The final event may come from the timer thread, so it is dispatched; it carries the
        // offset read when it runs and a zero delta.
        scrollView.Dispatcher.Dispatch(() =>
        {
            GetOnScrolled(scrollView)?.Invoke(scrollView, new OnScrolledEventArgs(status, new Point(scrollView.ScrollX, scrollView.ScrollY), Point.Zero));
        });
    }
}

public class OnScrolledEventArgs(GestureStatus status, Point total, Point delta) : EventArgs
{
    public GestureStatus Status { get; } = status;

    public Point Total { get; } = total;

    public Point Delta { get; } = delta;
}

#if ANDROID
/// <summary>
/// Turns raw touches into Started/Running/Completed/Canceled; long-press detection is off so a held
/// finger does not interrupt the scroll stream.
/// </summary>
public class ScrollGestureDetector : GestureDetector.SimpleOnGestureListener
{
    readonly Action<GestureStatus> _onGestureStatusChanged;
    readonly GestureDetector _gestureDetector;
    bool _isGestureRunning;
    Android.OS.Handler? _handler;

    public ScrollGestureDetector(Android.Content.Context context, Action<GestureStatus> onGestureStatusChanged)
    {
        _onGestureStatusChanged = onGestureStatusChanged;
        _gestureDetector = new GestureDetector(context, this) { IsLongpressEnabled = false };
        _handler = Android.OS.Looper.MainLooper is not null ? new Android.OS.Handler(Android.OS.Looper.MainLooper) : null;
    }

    public bool OnTouchEvent(MotionEvent? ev)
    {
        if (ev == null)
        {
            return false;
        }

        // Lifting or cancelling ends a running gesture here, because GestureDetector has no
        // callback for the end of a scroll.
        if (_isGestureRunning && ev.ActionMasked is MotionEventActions.Up or MotionEventActions.Cancel)
        {
            _onGestureStatusChanged.Invoke(ev.ActionMasked == MotionEventActions.Up ? GestureStatus.Completed : GestureStatus.Canceled);
            _isGestureRunning = false;

            return true;
        }

        return _gestureDetector.OnTouchEvent(ev);
    }

    public override bool OnScroll(MotionEvent? e1, MotionEvent? e2, float distanceX, float distanceY)
    {
        if (!_isGestureRunning)
        {
            _onGestureStatusChanged.Invoke(GestureStatus.Started);
            _isGestureRunning = true;
        }
        else
        {
            _onGestureStatusChanged.Invoke(GestureStatus.Running);
        }

        return true;
    }

    public override bool OnFling(MotionEvent? e1, MotionEvent? e2, float velocityX, float velocityY)
    {
        if (_handler is not null)
        {
            // Only the latest fling's timer counts; a fling also sends Completed 200 ms later,
            // even if Up has already done so.
            _handler.RemoveCallbacksAndMessages(null);
            _handler.PostDelayed(() =>
            {
                _onGestureStatusChanged.Invoke(GestureStatus.Completed);
                _isGestureRunning = false;
            }, 200);
        }

        // e2 falls back to e1 because the base override expects a non-null event.
        return base.OnFling(e1, e2 ?? e1, velocityX, velocityY);
    }
}
#endif
