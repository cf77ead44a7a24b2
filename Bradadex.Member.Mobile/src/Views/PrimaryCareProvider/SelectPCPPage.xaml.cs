/*
 * Shows or hides a search panel on this page when a PCP search message arrives, animating the
 * panel's height and opacity alongside an overlay fade. The page subscribes to the messenger when
 * it appears and unsubscribes when it disappears, so messages drive the panel only while the page
 * is on screen. The search panel and the summary view swap visibility: showing the panel hides the
 * summary, and hiding the panel restores it.
 */
using System;
using Bradadex.Member.Mobile.Messages;
using System.Threading.Tasks;
using Microsoft.Maui.Controls;
using Bradadex.Member.Mobile.ViewModels;
using CommunityToolkit.Mvvm.Messaging;

namespace Bradadex.Member.Mobile.Views.PrimaryCareProvider;

public partial class SelectPCPPage : FadePage, IRecipient<PCPSearchViewMessage>
{
    private readonly IMessengerWrapper _messengerWrapper;

    public SelectPCPPage(SelectPCPViewModel viewModel, IMessengerWrapper messengerWrapper)
	{
		_messengerWrapper = messengerWrapper;
		BindingContext = viewModel;

		InitializeComponent();
    }

    protected override void OnAppearing()
    {
        // Each appearance starts with the search panel hidden.
        SearchView.IsVisible = false;

        // The check prevents a second registration if the page appears again without disappearing
        // first.
        if (!_messengerWrapper.IsRegistered<PCPSearchViewMessage>(this))
        {
            _messengerWrapper.Register(this);
        }

        base.OnAppearing();
    }

    protected override void OnDisappearing()
    {
        _messengerWrapper.Unregister<PCPSearchViewMessage>(this);

        base.OnDisappearing();
    }

    /// <summary>
    /// Returns void because IRecipient requires it, so exceptions thrown by the animations are not
    /// observed by the sender.
    /// </summary>
    public async void Receive(PCPSearchViewMessage message)
    {
        if (message == null)
        {
            return;
        }

        if (message.ShowSearchView)
        {
            await ShowSearchViewWithAnimation();
        }
        else
        {
            await HideSearchViewWithAnimation();
        }

    }

    private async Task ShowSearchViewWithAnimation()
    {
        // Clears the zero height left by a previous hide animation, so Measure reports the panel's
        // natural height.
        SearchView.HeightRequest = -1;
        SearchView.IsVisible = true;
        SearchSummaryView.IsVisible = false;

        // Unbounded constraints give the full height the content wants, which becomes the
        // animation's end value.
        var desiredSize = SearchView.Measure(double.PositiveInfinity, double.PositiveInfinity);
        var desiredHeight = desiredSize.Height;

        await Task.WhenAll(
            this.AnimateAsync("ShowSearchView", 250, v => SearchView.HeightRequest = v, start: 0, end: desiredHeight),
            this.AnimateAsync("ShowSearchOpacity", 250, v => SearchView.Opacity = v, start: 0, end: 1),
            Overlay.FadeTo(1, 200)
        );

        Overlay.IsVisible = true;
    }

    private async Task HideSearchViewWithAnimation()
    {
        // Starts the collapse from the panel's current rendered height.
        var height = SearchView.Height;

        await Task.WhenAll(
            this.AnimateAsync("HideSearchView", 250, v => SearchView.HeightRequest = v, start: height, end: 0),
            this.AnimateAsync("HideSearchOpacity", 250, v => SearchView.Opacity = v, start: 1, end: 0),
            Overlay.FadeTo(0, 250)
        );

        Overlay.IsVisible = false;
        SearchView.IsVisible = false;
        SearchSummaryView.IsVisible = true;

    }

    private Task AnimateAsync(
    string name,
    uint length,
    Action<double> callback,
    double start,
    double end,
    Microsoft.Maui.Easing easing = default)
    {
        // Bridges Commit's finished callback to an awaitable task.
        var tcs = new TaskCompletionSource<bool>();

        // Updates every 16 ms, and a null easing falls back to linear.
        new Animation(callback, start, end)
            .Commit(
                this,
                name,
                16,
                length,
                easing ?? Microsoft.Maui.Easing.Linear,
                (v, c) => tcs.SetResult(true));

        return tcs.Task;
    }
}
