using System.Windows.Input;
using CommunityToolkit.Maui.Core;
using Microsoft.Extensions.Logging;
using Microsoft.Maui.Animations;
using Bradadex.Member.Mobile.ViewModels;

namespace Bradadex.Member.Mobile.Views;

/// <summary>
/// Base page of the app. Each time it appears it fades its content in, tells its view model
/// (OnViewAppearing, then InitializeAsync) and calls OnAppearingAnimationEnd; the hardware back
/// button runs BackCommand when one is bound.
/// </summary>
public class FadePage : ContentPage
{
    const uint FadeDuration = 250;

    public static readonly BindableProperty ShowFadeAnimationProperty =
        BindableProperty.Create(nameof(ShowFadeAnimation), typeof(bool), typeof(FadePage), true);

    public static readonly BindableProperty BackCommandProperty =
        BindableProperty.Create(nameof(BackCommand), typeof(ICommand), typeof(FadePage));

    public FadePage()
    {
    }

    public FadePage(IPopupService popupService)
    {
        PopupService = popupService;
    }

    /// <summary>
    /// Sets the view model as the binding context before the page's own constructor runs.
    /// </summary>
    public FadePage(IViewModelBase viewModel)
    {
        BindingContext = viewModel;
    }

    /// <summary>
    /// With a logger, failures while appearing are logged instead of thrown.
    /// </summary>
    public FadePage(ILogger logger)
    {
        Logger = logger;
    }

    /// <summary>
    /// False shows the page at once, without the fade.
    /// </summary>
    public bool ShowFadeAnimation
    {
        get => (bool)GetValue(ShowFadeAnimationProperty);
        set => SetValue(ShowFadeAnimationProperty, value);
    }

    public ICommand BackCommand
    {
        get => (ICommand)GetValue(BackCommandProperty);
        set => SetValue(BackCommandProperty, value);
    }

    protected IPopupService PopupService { get; }

    protected ILogger Logger { get; }

    /// <summary>
    /// Pages returning true always hide the Shell and navigation bars, whatever their XAML says.
    /// </summary>
    protected virtual bool ForceHideNavigationBar => false;

    protected override async void OnAppearing()
    {
        base.OnAppearing();

        if (ForceHideNavigationBar)
        {
            Shell.SetNavBarIsVisible(this, false);
            NavigationPage.SetHasNavigationBar(this, false);
        }

        if (BindingContext is ILifecycleViewModel lifecycleViewModel)
            lifecycleViewModel.OnViewAppearing();

        try
        {
            // The view model loads while the page fades in.
            var initializing = (BindingContext as IViewModelBase)?.InitializeAsync() ?? Task.CompletedTask;
            await FadeInAsync();
            await OnAppearingAnimationEnd();
            await initializing;
        }
        catch (Exception ex) when (Logger is not null)
        {
            Logger.LogError(ex, "{Page} failed while appearing", GetType().Name);
        }
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();

        if (BindingContext is ILifecycleViewModel lifecycleViewModel)
            lifecycleViewModel.OnViewDisappearing();

        OnDisappeared();
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();

        if (BindingContext is not null)
            SubscribeBindings();
    }

    /// <summary>
    /// Runs each time the page gets a view model, for pages that listen to it.
    /// </summary>
    protected virtual void SubscribeBindings()
    {
    }

    /// <summary>
    /// Runs once the page is fully shown.
    /// </summary>
    protected virtual Task OnAppearingAnimationEnd() => Task.CompletedTask;

    /// <summary>
    /// Runs after the page has gone from view.
    /// </summary>
    protected virtual void OnDisappeared()
    {
    }

    protected override bool OnBackButtonPressed()
    {
        if (BackCommand?.CanExecute(null) != true)
            return base.OnBackButtonPressed();

        BackCommand.Execute(null);
        return true;
    }

    /// <summary>
    /// Without a platform (no animation manager) the page is simply made opaque.
    /// </summary>
    async Task FadeInAsync()
    {
        if (!ShowFadeAnimation || Handler?.MauiContext?.Services.GetService(typeof(IAnimationManager)) is null)
        {
            Opacity = 1;
            return;
        }

        Opacity = 0;
        await this.FadeToAsync(1, FadeDuration, Easing.CubicOut);
    }
}
