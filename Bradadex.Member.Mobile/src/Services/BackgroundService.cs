/*
 * Enforces session limits for a signed-in user: a session ends when the time since the stored
 * activity timestamp or since session start passes its configured minutes, or when the
 * authenticated health check stops answering with the expected text. StartSession stamps both
 * times in preferences and starts two timers, and window state messages pause the timers in the
 * background and re-check the limits on return to the foreground. Every end path runs through
 * InitiateTimeoutAsync, which stops the session, records an analytics event, signs the user out
 * and shows the login page.
 */
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.Storage;
using Bradadex.Member.Mobile.Messages;
using Bradadex.Member.Mobile.Models.Config;
using Bradadex.Member.Mobile.Services.Authentication;
using Bradadex.Member.Mobile.Services.Dialogs;
using Bradadex.Services.MemberPortalApi;

namespace Bradadex.Member.Mobile.Services;

public class BackgroundService: IBackgroundService, IRecipient<AppWindowStateChangedMessage>
{
    private readonly IAnalyticsService _analyticsService;
    private readonly IAppWindowService _appWindowService;
    private readonly IBradenoAuthenticationService _authenticationService;
    private readonly BackgroundServiceSettings _backgroundServiceSettings;
    private readonly IDateTimeWrapper _dateTimeWrapper;
    private readonly Lazy<IMemberPortalClient> _client;
    private readonly IMainThreadService _mainThreadService;
    private readonly IMessengerWrapper _messengerWrapper;
    private readonly INavigationService _navigationService;
    private readonly IPreferences _preferences;
    private readonly ITestableLogger<BackgroundService> _logger;
    private readonly IDialogService _dialogService;
    private System.Timers.Timer? _sessionTimeoutTimer;
    private System.Timers.Timer? _healthCheckHeartbeatTimer;
    /// <summary>
    /// Single-slot gate so only one timeout sequence runs at a time.
    /// </summary>
    private readonly SemaphoreSlim _timeoutSemaphore;

    private const string HEALTH_CHECK_OK_RESPONSE = "Health Check OK.";
    private const string HEALTH_CHECK_OK_STATUS = "200";

    public BackgroundService(
        IAnalyticsService analyticsService,
        IAppWindowService appWindowService,
        IBradenoAuthenticationService authenticationService,
        BackgroundServiceSettings backgroundServiceSettings,
        IDateTimeWrapper dateTimeWrapper,
        Lazy<IMemberPortalClient> client,
        IMainThreadService mainThreadService,
        IMessengerWrapper messengerWrapper,
        INavigationService navigationService,
        IPreferences preferences,
        IDialogService dialogService,
        ITestableLogger<BackgroundService> logger)
    {
        _analyticsService = analyticsService;
        _appWindowService = appWindowService;
        _authenticationService = authenticationService;
        _backgroundServiceSettings = backgroundServiceSettings;
        _dateTimeWrapper = dateTimeWrapper;
        _client = client;
        _mainThreadService = mainThreadService;
        _messengerWrapper = messengerWrapper;
        _navigationService = navigationService;
        _preferences = preferences;
        _logger = logger;
        _dialogService = dialogService;

        _timeoutSemaphore = new SemaphoreSlim(1);
    }

    /// <summary>
    /// True only while both timers exist and are running, so it also reads false while the app is
    /// in the background with its timers paused.
    /// </summary>
    public bool IsSessionActive => _sessionTimeoutTimer is { Enabled: true } && _healthCheckHeartbeatTimer is { Enabled: true };

    public void StartSession()
    {
        // Both timestamps live in preferences rather than fields; the threshold checks read them
        // back, and StopSession resets them to DateTime.MinValue.
        _preferences.Set("UserSessionActivityTimestamp", _dateTimeWrapper.UtcNow);
        _preferences.Set("UserSessionStartTimestamp", _dateTimeWrapper.UtcNow);
        _messengerWrapper.Register<AppWindowStateChangedMessage>(this);

        // Timers are built once per session: a second StartSession reuses and restarts them, while
        // StopSession clears them so the next start builds new ones from the current settings.
        // System.Timers.Timer reads its interval as milliseconds.
        if(_sessionTimeoutTimer is null)
        {
            _sessionTimeoutTimer = new System.Timers.Timer(_backgroundServiceSettings.TickInterval);
            _sessionTimeoutTimer.Elapsed += SessionTimeoutTimer_Elapsed;
        }

        if(_healthCheckHeartbeatTimer is null)
        {
            _healthCheckHeartbeatTimer = new System.Timers.Timer(_backgroundServiceSettings.HealthCheckHeartbeat);
            _healthCheckHeartbeatTimer.Elapsed += HealthCheckHeartbeatTimer_Elapsed;
        }

        _sessionTimeoutTimer.Start();
        _healthCheckHeartbeatTimer.Start();
    }


    public void StopSession()
    {
        if (_sessionTimeoutTimer is not null)
        {
            _sessionTimeoutTimer.Stop();
            _sessionTimeoutTimer.Elapsed -= SessionTimeoutTimer_Elapsed;
            _sessionTimeoutTimer = null;
        }

        if (_healthCheckHeartbeatTimer is not null)
        {
            _healthCheckHeartbeatTimer.Stop();
            _healthCheckHeartbeatTimer.Elapsed -= HealthCheckHeartbeatTimer_Elapsed;
            _healthCheckHeartbeatTimer = null;
        }

        _messengerWrapper.Unregister<AppWindowStateChangedMessage>(this);

        _preferences.Set("UserSessionActivityTimestamp", DateTime.MinValue);
        _preferences.Set("UserSessionStartTimestamp", DateTime.MinValue);
    }

    public void Receive(AppWindowStateChangedMessage message)
    {
        switch (message.Value)
        {
            case AppWindowState.Foreground:
                // Time spent in the background still counts, because the timestamps keep their old
                // values while the timers are paused. The timeout is started without awaiting
                // because Receive is synchronous.
                if(IsPastInactivityThreshold() || IsPastSessionThreshold())
                {
                    _ = InitiateTimeoutAsync();
                    return;
                }

                _sessionTimeoutTimer?.Start();
                _healthCheckHeartbeatTimer?.Start();
                break;

            case AppWindowState.Background:
                _sessionTimeoutTimer?.Stop();
                _healthCheckHeartbeatTimer?.Stop();
                break;
        }
    }

    private async void SessionTimeoutTimer_Elapsed(object? sender, System.Timers.ElapsedEventArgs e)
    {
        if(IsPastInactivityThreshold() || IsPastSessionThreshold())
        {
            await InitiateTimeoutAsync();
        }
    }

    private async void HealthCheckHeartbeatTimer_Elapsed(object? sender, System.Timers.ElapsedEventArgs e)
    {
        try
        {
            var response = await _client.Value.HealthCheckAuthenticatedAsync(HEALTH_CHECK_OK_STATUS);
            // Any other text, compared case-insensitively, ends the session; a thrown exception
            // such as a failed request is only logged and leaves the session running.
            if (!string.Equals(response, HEALTH_CHECK_OK_RESPONSE, StringComparison.OrdinalIgnoreCase))
            {
                await InitiateTimeoutAsync();
            }
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, ex.Message);
        }
    }

    private async Task InitiateTimeoutAsync()
    {
        // A zero wait returns at once: if another timeout already holds the gate, this call is
        // dropped rather than queued, so both timers firing together sign the user out once.
        var lockAcquired = await _timeoutSemaphore.WaitAsync(TimeSpan.Zero);
        if(!lockAcquired)
        {
            return;
        }

        try
        {
            // Stopping first halts both timers and unregisters from window messages, so no further
            // ticks or foreground checks start another timeout.
            StopSession();

            LogTimeoutAnalyticsEvent();

            // Sign-out and navigation wait until the app is in the foreground and then run on the
            // main thread; "///LoginPage" is an absolute Shell route, which replaces the
            // navigation stack.
            await _appWindowService.InvokeInForegroundAsync(async () =>
            {
                await _mainThreadService.InvokeOnMainThreadAsync(async () =>
                {
                    await _authenticationService.SignOutAsync(false);
                    _dialogService.CloseAllPopups();
                    await _navigationService.GoToAsync("///LoginPage");
                });
            });
        }
        catch(Exception ex)
        {
            _logger.LogError(ex, ex.Message);
        }
        finally
        {
            _timeoutSemaphore.Release();
        }
    }

    private bool IsPastSessionThreshold()
    {
        DateTime sessionStart = _preferences.Get("UserSessionStartTimestamp", DateTime.MinValue);

        // The limit must be strictly passed: with SessionTimeoutMinutes of 30 and a start of
        // 09:00, a check at 09:30 is not past but 09:30:01 is. A stored MinValue counts as past
        // for any positive limit.
        return sessionStart.AddMinutes(_backgroundServiceSettings.SessionTimeoutMinutes) < _dateTimeWrapper.UtcNow;
    }

    private bool IsPastInactivityThreshold()
    {
        DateTime lastAppInteraction = _preferences.Get("UserSessionActivityTimestamp", DateTime.MinValue);

        // Same rule against the activity timestamp and SessionActivityTimeoutMinutes: with 15
        // minutes and last activity at 10:00, a check at 10:16 ends the session.
        return lastAppInteraction.AddMinutes(_backgroundServiceSettings.SessionActivityTimeoutMinutes) < _dateTimeWrapper.UtcNow;
    }

    private void LogTimeoutAnalyticsEvent()
    {
        var properties = new Dictionary<string, string>
        {
            { "UXTarget", "core_error_application-timeout" },
            { "EventTags", "happytest" }
        };
        _analyticsService.TrackEvent("Global (Mobile) - View - Application Timeout", properties);
    }
}
