using CommunityToolkit.Maui.Views;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Controls.Shapes;
using Bradadex.Member.Mobile.Behavior.ScrollBehavior;
using Bradadex.Member.Mobile.Converters;
using Bradadex.Member.Mobile.Extensions;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.ViewModels;
#if ANDROID
using AndroidX.RecyclerView.Widget;
#endif
using CollectionViewScrollBehavior = Bradadex.Member.Mobile.Behavior.ScrollBehavior.CollectionViewBehavior.ScrollBehavior;
using OnScrolledEventArgs = Bradadex.Member.Mobile.Behavior.ScrollBehavior.OnScrolledEventArgs;

namespace Bradadex.Member.Mobile.Views;

public partial class PaymentCenterPage : FadePage
{
    private double _lastScroll;
    private bool _canIgnoreScroll;
    private CancellationTokenSource _snapFallbackCts;
    private const int SnapFallbackDelayMs = 350;
    private const int SnapFallbackMaxRetries = 3;

    public PaymentCenterPage(PaymentCenterViewModel viewModel)
    {
        InitializeComponent();

        BindingContext = ViewModel = viewModel;

        ScrollBehavior.SetOnScrolled(PaymentViewScroll, OnScrolled);
        CollectionViewScrollBehavior.SetOnScrolled(PaymentAndBillingListView, OnScrolled);
    }

    private PaymentCenterViewModel ViewModel;

    private void PaymentButton_Clicked(object sender, EventArgs e)
    {
        PaymentViewScroll.ScrollToAsync(0, 0, true);
        PaymentAndBillingListView.ScrollTo(0, 0, position: ScrollToPosition.Start, animate: true);
    }

    private void OtherAmountEntry_Focused(object sender, FocusEventArgs e)
    {
        if (DeviceInfo.Platform == DevicePlatform.Android)
        {
            // On Android the field's container is scrolled into view. The placeholder adds room
            // below so the scroll can go far enough.
            PaymentViewScroll.ScrollToAsync(0, OtherAmountContainer.Y, true);
            BottomPlaceholder.IsVisible = true;
        }
    }

    private void OtherAmountEntry_Unfocused(object sender, FocusEventArgs e)
    {
        PaymentViewScroll.ScrollToAsync(0, 0, true);
        if (DeviceInfo.Platform == DevicePlatform.Android)
        {
            BottomPlaceholder.IsVisible = false;
        }
    }

    private View[] _banners;

    private void OnScrolled(object sender, OnScrolledEventArgs args)
    {
        if (args.Status == GestureStatus.Started)
        {
            // A new touch stops any pending snap retries and accepts scroll events again.
            _snapFallbackCts?.Cancel();
            _snapFallbackCts = null;
            _canIgnoreScroll = false;
        }

        // Set after a release, so momentum events past the full collapse distance are ignored.
        // This stays until a snap is confirmed or a new gesture starts.
        if (_canIgnoreScroll && args.Total.Y > this.MaximumTranslationOfPaymentHeader)
        {
            return;
        }

        // Any handled scroll closes the expanders and tooltips so their heights don't change
        // during the collapse.
        overduePaymentExpander.IsExpanded = false;
        futureWithholdExpander.IsExpanded = false;
        paymentsView.CollapseTooltips();

        // Read the previous event's delta before line 88 overwrites it. On Completed or Canceled
        // this is the last Running delta, which decides the snap direction. A positive delta means
        // moving up, and the header collapses.
        bool isMovingUp = _lastScroll > 0;

        if (args.Status == GestureStatus.Started || args.Status == GestureStatus.Running)
        {
            _lastScroll = args.Delta.Y;
        }

        if (args.Status is GestureStatus.Canceled or GestureStatus.Completed)
        {
            _canIgnoreScroll = true;

            var scroll = isMovingUp
                ? MaximumTranslationOfPaymentHeader
                : -MaximumTranslationOfPaymentHeader;

            // Passing the full distance, positive or negative, drives the header fully closed or
            // open because AnimatePaymentHeader clamps it.
            AnimateScroll(scroll);

            if (ViewModel.ShowPaymentOptions)
            {
                // Moving up short of full collapse snaps to the collapsed offset. Moving down with
                // a positive total snaps to 0. Otherwise the current scroll position is kept.
                double scrollTo = isMovingUp
                    ? args.Total.Y < this.MaximumTranslationOfPaymentHeader
                        ? this.MaximumTranslationOfPaymentHeader
                        : PaymentViewScroll.ScrollY
                    : args.Total.Y > 0
                        ? 0
                        : PaymentViewScroll.ScrollY;

                PaymentViewScroll.Dispatcher.Dispatch(() =>
                {
                    PaymentViewScroll.ScrollToAsync(
                        PaymentViewScroll.ScrollX,
                        ClampScrollTarget(scrollTo),
                        false);
                });

                // This replaces the previous source, so only the latest snap can be cancelled by a
                // new gesture.
                _snapFallbackCts = new CancellationTokenSource();
                SnapHeaderFallbackAsync(scrollTo, _snapFallbackCts.Token);
            }
            else
            {
                double scrollTo = isMovingUp
                    ? args.Total.Y < this.MaximumTranslationOfPaymentHeader
                        ? this.MaximumTranslationOfPaymentHeader
                        : ScrollY()
                    : args.Total.Y > 0
                        ? 0
                        : ScrollY();

                PaymentAndBillingListView.Dispatcher.Dispatch(() =>
                {
                    ScrollCollectionViewToPosition(0, scrollTo - ScrollY(), false);
                });

                _snapFallbackCts = new CancellationTokenSource();
                SnapHeaderFallbackAsync(scrollTo, _snapFallbackCts.Token);
            }
        }
        else
        {
            AnimateScroll(args.Delta.Y);
        }
    }

    // Fallback for Android: if the scroll-to animation hasn't visually moved the header
    // after a delay, try again. Cancelled by new gesture start or successful completion.
    private async Task SnapHeaderFallbackAsync(double expectedY, CancellationToken token)
    {
        for (int retry = 0; retry < SnapFallbackMaxRetries; retry++)
        {
            try
            {
                // Cancellation throws here. Breaking out ends the retries without touching the
                // header.
                await Task.Delay(SnapFallbackDelayMs, token);
            }
            catch
            {
                break;
            }

            // User grabbed the header during the snap — abort
            if (token.IsCancellationRequested)
                return;

            var headerTranslation = PaymentHeader.TranslationY;
            // TranslationY holds the negative of the collapse offset, so a reached target gives a
            // sum near zero. A tolerance of 1 allows for rounding in layout.
            if (Math.Abs(headerTranslation + expectedY) <= 1)
            {
                // Snap succeeded — unlock scrolling
                _canIgnoreScroll = false;
                return;
            }

            // Animation didn't take effect — retry to nudge the scroll
            AnimateScroll(expectedY + headerTranslation);

            if (ViewModel.ShowPaymentOptions)
            {
                PaymentViewScroll.Dispatcher.Dispatch(() =>
                {
                    PaymentViewScroll.ScrollToAsync(
                        PaymentViewScroll.ScrollX,
                        ClampScrollTarget(expectedY),
                        false);
                });
            }
            else
            {
                PaymentAndBillingListView.Dispatcher.Dispatch(() =>
                {
                    ScrollCollectionViewToPosition(0, expectedY - ScrollY(), false);
                });
            }
        }
    }

    // Clamp the snap target to valid collapse/expand bounds.
    private double ClampScrollTarget(double y)
    {
        var min = 0;
        var max = MaximumTranslationOfPaymentHeader;
        if (y < min) return min;
        if (y > max) return max;
        return y;
    }


    private void AnimateScroll(double scroll)
    {
        AnimatePaymentHeader(scroll);
        AnimateBanners(scroll);
        AnimatePaymentsView(scroll);
        AnimateWalletButtons(scroll);
    }

    private void AnimatePaymentHeader(double scroll)
    {
        var scrollY = -PaymentHeader.TranslationY;
        // The offset stays within 0 to the maximum. For example, with a maximum of 200, a current
        // offset of 150 and a scroll of 100, the result is 200.
        var paymentHeaderTranslation = Math.Max(0, Math.Min(this.MaximumTranslationOfPaymentHeader, scrollY + scroll));
        PaymentHeader.TranslationY = -paymentHeaderTranslation;
    }

    private void AnimateBanners(double scroll)
    {
        var scrollY = -PaymentHeader.TranslationY;
        // The banners fade in proportion to how much of them is still shown. With banners 80 high
        // and an offset of 20, opacity is 60 / 80 = 0.75.
        var bannersTranslation = Math.Max(0, HeightOfBanners - scrollY);
        this.SetOpacityOfBanners(bannersTranslation / HeightOfBanners);
    }

    private void AnimatePaymentsView(double scroll)
    {
        var scrollY = -PaymentHeader.TranslationY;
        // Once the offset passes the banners, the grid moves down by the excess. With banners 80
        // and an offset of 100, the grid's TranslationY is 20.
        var paymentViewScroll = scrollY > HeightOfBanners ? HeightOfBanners - scrollY : 0;
        PaymentsViewGrid.TranslationY = -paymentViewScroll;
        if (HeightOfBanners > 0)
        {
            scrollY = -PaymentHeader.TranslationY;
            var heightOfBanners = HeightOfBanners;
            var paymentsViewTranslation = scrollY < heightOfBanners
                ? 0
                : Math.Min(scrollY - heightOfBanners, HeightOfPaymentsViewHeader);

            // The view counts as collapsed only once its header has moved its full height.
            paymentsView.IsCollapsed = Math.Abs(paymentsViewTranslation - HeightOfPaymentsViewHeader) < double.Epsilon;

            paymentsView.TranslationY = -paymentsViewTranslation;
        }
        else
        {
            // With no visible banners, the payments header starts moving immediately.
            scrollY = -PaymentHeader.TranslationY;
            var heightOfPaymentsViewHeader = HeightOfPaymentsViewHeader;
            var paymentsViewTranslation = scrollY > heightOfPaymentsViewHeader
                ? HeightOfPaymentsViewHeader
                : scrollY;

            paymentsView.IsCollapsed = Math.Abs(paymentsViewTranslation - HeightOfPaymentsViewHeader) < double.Epsilon;

            paymentsView.TranslationY = -paymentsViewTranslation;
        }
    }

    private void AnimateWalletButtons(double scroll)
    {
        var scrollY = -PaymentHeader.TranslationY;
        var heightOfWalletButtons = this.HeightOfWalletButtons;

        var collapsed = this.HeightOfPaymentsViewHeader + this.HeightOfBanners;
        // Wallet buttons stay opaque until the banners and the payments header are fully hidden.
        if (scrollY < collapsed)
        {
            SetOpacityOWalletButtons(1);
        }
        else
        {
            // Past that point they fade over their own height. With banners and header at 140,
            // buttons 50 high and an offset of 165, opacity is 25 / 50 = 0.5.
            var walletButtonsTranslation = Math.Max(0, heightOfWalletButtons - (scrollY - collapsed));
            SetOpacityOWalletButtons(walletButtonsTranslation / heightOfWalletButtons);
        }
    }

    /// <summary>
    /// This is the full collapse distance, for example 80 + 60 + 50 = 190. It changes whenever
    /// banner visibility or measured heights change.
    /// </summary>
    private double MaximumTranslationOfPaymentHeader => HeightOfBanners + HeightOfPaymentsViewHeader + HeightOfWalletButtons;

    /// <summary>
    /// Built once and cached, so the banner list is fixed after the first access.
    /// </summary>
    private View[] Banners => _banners ??= new View[] { OverduePaymentBanner, FutureWithholdBanner };

    private void SetOpacityOfBanners(double opacity)
    {
        // A zero height gives 0 / 0 = NaN, and the banners then stay fully visible.
        opacity = double.IsNaN(opacity) ? 1 : opacity;

        foreach (var banner in Banners)
        {
            banner.Opacity = opacity;
        }
    }

    /// <summary>
    /// Hidden banners add nothing, so the collapse distance shrinks when a banner is not shown.
    /// </summary>
    private double HeightOfBanners =>
        Banners
            .Where(banner => banner.IsVisible)
            .Sum(banner => banner.Height + banner.Margin.VerticalThickness);

    private void SetOpacityOWalletButtons(double opacity)
    {
        // Same NaN case when the wallet grid has no height yet.
        opacity = double.IsNaN(opacity) ? 1 : opacity;

        WalletButtonsGrid.Opacity = opacity;
    }

    private double HeightOfWalletButtons => WalletButtonsGrid.Height;

    private double HeightOfPaymentsViewHeader => paymentsView.HeaderHeight + paymentsView.Margin.VerticalThickness;



    public void ScrollCollectionViewToPosition(double x, double y, bool animated = true)
    {
#if ANDROID
        // Directly scroll the underlying Android RecyclerView by X and Y offset.
        if (PaymentAndBillingListView.Handler?.PlatformView is AndroidX.RecyclerView.Widget.RecyclerView recyclerView)
        {
            // ScrollBy moves relative to the current position, in whole pixels.
            var density = recyclerView.Resources!.DisplayMetrics!.Density;
            recyclerView.ScrollBy((int)(x * density), (int)(y * density));
        }
#endif
    }

    private double ScrollY()
    {
#if ANDROID
        if (PaymentAndBillingListView.Handler?.PlatformView is AndroidX.RecyclerView.Widget.RecyclerView recyclerView)
        {
            return recyclerView.ComputeVerticalScrollOffset() / recyclerView.Resources!.DisplayMetrics!.Density;
        }
#endif
        return 0;
    }
}
