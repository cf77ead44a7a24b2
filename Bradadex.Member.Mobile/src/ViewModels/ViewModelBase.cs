using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Services;
using Bradadex.Member.Mobile.Services.Data.Abstractions;
using Bradadex.Member.Mobile.ViewModels.Kickout;

namespace Bradadex.Member.Mobile.ViewModels;

/// <summary>
/// Base of the app's view models: navigation, the member's family, page lifecycle, loading and
/// error state, and analytics. The shell path the view was shown at is set by the view handler
/// mapper (ViewHandlerExtensions).
/// </summary>
public abstract partial class ViewModelBase : ObservableObject, IViewModelBase, ILifecycleViewModel, IGettingAccountReadyViewModel
{
    [ObservableProperty]
    private bool _isLoading;

    [ObservableProperty]
    private bool _isBusy;

    [ObservableProperty]
    private bool _isInitialized;

    [ObservableProperty]
    private bool _showApiError;

    [ObservableProperty]
    private bool _showNoNetworkError;

    [ObservableProperty]
    private bool _accountNotReady;

    [ObservableProperty]
    private Family _family;

    /// <summary>
    /// The family and analytics services may be null; the family is then not fetched and no
    /// events are sent.
    /// </summary>
    protected ViewModelBase(
        ICommunicationService communicationService,
        ITestableLogger<ViewModelBase> logger,
        INavigationService navigationService,
        IFamilyService familyService = null,
        IAnalyticsService analyticsService = null)
    {
        CommunicationService = communicationService;
        Logger = logger;
        NavigationService = navigationService;
        FamilyService = familyService;
        AnalyticsService = analyticsService;
        InitializeAsyncCommand = new AsyncRelayCommand(((IViewModelBase)this).InitializeAsync);
    }

    public INavigationService NavigationService { get; }

    protected ICommunicationService CommunicationService { get; }

    protected ITestableLogger<ViewModelBase> Logger { get; }

    protected IFamilyService FamilyService { get; }

    protected IAnalyticsService AnalyticsService { get; }

    /// <summary>
    /// The shell route current when the view's binding context was set.
    /// </summary>
    public string CurrentShellPath { get; set; }

    /// <summary>
    /// Runs InitializeAsync once and marks the view model initialized.
    /// </summary>
    public IAsyncRelayCommand InitializeAsyncCommand { get; }

    /// <summary>
    /// Loads the view model's data. Overrides may return early once IsInitialized is set; it is
    /// set when the view (through IViewModelBase) has finished a run, and cleared to load again.
    /// </summary>
    public virtual Task InitializeAsync() => Task.CompletedTask;

    async Task IViewModelBase.InitializeAsync()
    {
        await InitializeAsync();
        IsInitialized = true;
    }

    /// <summary>
    /// Shell skips [QueryProperty] on a view model that takes the query itself, so the base sets
    /// those properties from the query.
    /// </summary>
    public virtual void ApplyQueryAttributes(IDictionary<string, object> query)
    {
        foreach (var attribute in GetType().GetCustomAttributes(typeof(QueryPropertyAttribute), true).Cast<QueryPropertyAttribute>())
            if (query.TryGetValue(attribute.QueryId, out var value))
                GetType().GetProperty(attribute.Name)?.SetValue(this, value);
    }

    /// <summary>
    /// Each time the view appears counts as a page view.
    /// </summary>
    public virtual void OnViewAppearing() => LogPageViewAnalyticsEvent();

    public virtual void OnViewDisappearing()
    {
    }

    /// <summary>
    /// Runs when the view model's data flow reaches loaded.
    /// </summary>
    public virtual void OnLoaded()
    {
    }

    /// <summary>
    /// Runs when the view model's data flow returns to idle.
    /// </summary>
    public virtual void OnIdle()
    {
    }

    public virtual Task GoToAsync(string route, IDictionary<string, object> routeParameters = null)
        => NavigationService.GoToAsync(route, routeParameters, CurrentShellPath);

    /// <summary>
    /// Logs the back button and pops the current page.
    /// </summary>
    [RelayCommand]
    public virtual Task Back()
    {
        LogBackButtonAnalyticsEvent();
        return NavigationService.PopAsync();
    }

    [RelayCommand]
    protected virtual Task GoToContactUsPage() => GoToAsync(PageNameConstants.ContactUsPage);

    /// <summary>
    /// Loads the member's family into Family; forceRefresh skips the cached one, and subscriberOnly
    /// keeps it only when the signed-in member is the subscriber. forceLoad is forceRefresh by
    /// another name (so are isCallItFamily, a fresh call for the family, and refetch); skipAnalytics
    /// false also logs that the family was loaded.
    /// </summary>
    protected async Task FetchFamilyAsync(bool forceRefresh = false, bool subscriberOnly = false, bool forceLoad = false, bool skipAnalytics = true, bool isCallItFamily = false, bool refetch = false)
    {
        if (FamilyService is null)
            return;

        var family = await FamilyService.GetFamilyAsync(forceRefresh || forceLoad || isCallItFamily || refetch);
        Family = subscriberOnly && family?.IsSubscriber != true ? null : family;
        if (!skipAnalytics && Family is not null)
            AnalyticsService?.TrackEvent("Family Loaded");
    }

    protected void LogError(string message, Exception exception) => Logger?.LogError(exception, message);

    partial void OnAccountNotReadyChanged(bool value) => AccountNotReadyChanged(value);

    /// <summary>
    /// Called when AccountNotReady changes; overrides log the getting-account-ready view.
    /// </summary>
    protected virtual void AccountNotReadyChanged(bool value)
    {
    }

    protected virtual void LogPageViewAnalyticsEvent()
    {
    }

    protected virtual void LogBackButtonAnalyticsEvent()
    {
    }

    /// <summary>
    /// Sends the event with its UX target added to the properties (as "UXTarget").
    /// </summary>
    protected void LogAnalyticsEvent(string eventName, string eventUXTarget, Dictionary<string, string> properties = null)
    {
        var eventProperties = properties is null ? new Dictionary<string, string>() : new Dictionary<string, string>(properties);
        eventProperties["UXTarget"] = eventUXTarget;
        AnalyticsService?.TrackEvent(eventName, eventProperties);
    }

    protected void LogAnalyticsEvent(string name, string firebaseEventName) => LogAnalyticsEvent(name, firebaseEventName, null);
}
