/*
 * Keeps a single sign-on session fresh by loading a re-authentication URL into a WebView and
 * judging success by where the view lands. GetValidSSOSession starts a repeating timer once and,
 * if the last successful refresh is older than the refresh span, navigates. It then waits on a
 * TaskCompletionSource that the Navigated handler completes: true only for a successful load of
 * the token redirect address, false otherwise. Timer ticks repeat the navigation, and
 * ResetWebSession detaches the handler, stops the timer and clears the last refresh time so the
 * next call refreshes.
 */
using Bradadex.Member.Mobile.Services.Authentication;

namespace Bradadex.Member.Mobile.Services
{
    public class WebViewService : IWebViewService
    {
        private IDispatcherTimer? _refreshTimer;
        private DateTime _lastSSORefreshTime;
        /// <summary>
        /// Replaced on each GetValidSSOSession call; only the most recent one receives results from
        /// navigation, timer ticks or a missing URL.
        /// </summary>
        private TaskCompletionSource<bool>? _taskCompletion;
        private readonly IBradenoAuthenticationService _authenticationService;
        private readonly IDateTimeWrapper _dateTimeWrapper;
        private readonly IDispatcher _dispatcher;
        private readonly IMainThreadService _mainThreadService;
        private readonly TimeSpan _sessionRefreshSpan;
        private readonly WebView _sessionWebView;
        private const string JWT_IDTOKEN_REDIRECT_URL = "https://jwt.ms/#id_token=";

        public WebViewService(IBradenoAuthenticationService authenticationService, IDateTimeWrapper dateTimeWrapper, IMainThreadService mainThreadService, IDispatcher dispatcher, WebView webview)
        {
            _authenticationService = authenticationService;
            _dateTimeWrapper = dateTimeWrapper;
            _dispatcher = dispatcher;
            _mainThreadService = mainThreadService;
            _sessionWebView = webview;
            _sessionRefreshSpan = _authenticationService.SSORefreshTimeSpan;
        }

        public async Task<bool> GetValidSSOSession()
        {
            // The handler and timer are set up only while no timer exists, so repeated calls
            // neither add a second Navigated subscription nor start a second timer.
            StartWebViewTimer();
            _taskCompletion = new TaskCompletionSource<bool>();

            if (ShouldRefreshSSOSession())
            {
                await StartWebViewSession();
            }
            else
            {
                _taskCompletion.SetResult(true);
            }

            // When a navigation is started, this awaits the first Navigated event; if the URL is
            // null or empty nothing navigates, so the result is set to false at once.
            return await _taskCompletion.Task;
        }

        public void ResetWebSession()
        {
            // Clearing the timer here lets the next GetValidSSOSession register the handler and
            // timer again exactly once.
            UnRegisterWebViewEvents();
            StopWebViewTimer();
            SetLastSSORefreshTime(DateTime.MinValue);
        }

        public bool IsValidUri(string? uri)
        {
            var isValidUri = false;

            // Null and empty give false; any other string that Uri accepts as relative or absolute
            // passes.
            if (!string.IsNullOrEmpty(uri))
                isValidUri = Uri.TryCreate(uri, UriKind.RelativeOrAbsolute, out _);

            return isValidUri;
        }

        public async Task RefreshSSOToken()
        {
            // Asks for a forced re-authentication URL; the outcome completes the task from the
            // last GetValidSSOSession call only if it is still pending.
            await StartWebViewSession(true);
        }

        private async Task StartWebViewSession(bool forceRefresh = false)
        {
            var url = await _authenticationService.GetReAuthenticationUrl(forceRefresh);
            NavigateSSOWebView(url);
        }

        private void StartWebViewTimer()
        {
            if (_refreshTimer == null)
            {
                RegisterWebViewEvents();
                _refreshTimer = _dispatcher.CreateTimer();

                if (_refreshTimer is not null)
                {
                    _refreshTimer.Interval = _sessionRefreshSpan;
                    _refreshTimer.Tick += RefreshTimer_Tick;
                    _refreshTimer.Start();
                }
            }
        }

        private void SetLastSSORefreshTime(DateTime newTime)
        {
            _lastSSORefreshTime = newTime;
        }

        private void UnRegisterWebViewEvents()
        {
            _sessionWebView.Navigated -= SessionWebView_Navigated;
        }

        private void RegisterWebViewEvents()
        {
            _sessionWebView.Navigated += SessionWebView_Navigated;
        }

        private void SessionWebView_Navigated(object? sender, WebNavigatedEventArgs e)
        {
            if (e.Result == WebNavigationResult.Success && e.Url.StartsWith(JWT_IDTOKEN_REDIRECT_URL))
            {
                SetLastSSORefreshTime(DateTime.Now);
                SetTaskResult(true);
            }
            else
            {
                SetTaskResult(false);
            }
        }

        private void SetTaskResult(bool status)
        {
            // Guards against completing twice, since a timer tick or a later Navigated event after
            // the first result would otherwise make SetResult throw.
            if (_taskCompletion != null && !_taskCompletion.Task.IsCompleted)
                _taskCompletion.SetResult(status);
        }

        private void StopWebViewTimer()
        {
            if (_refreshTimer is not null)
            {
                _refreshTimer.Stop();
                _refreshTimer.Tick -= RefreshTimer_Tick;
                _refreshTimer = null;
            }
        }

        /// <summary>
        /// Any exception while fetching the URL is caught and reported as a false result to a
        /// pending wait.
        /// </summary>
        private async void RefreshTimer_Tick(object? sender, EventArgs e)
        {
            try
            {
                await StartWebViewSession();
            }
            catch (Exception)
            {
                SetTaskResult(false);
            }
        }

        private bool ShouldRefreshSSOSession()
        {
            // With a 15-minute span and a refresh 10 minutes ago this is false, so no navigation
            // happens; after a reset the last time is DateTime.MinValue, so the gap is huge and it
            // is true.
            return _dateTimeWrapper.Now - _lastSSORefreshTime > _sessionRefreshSpan;
        }

        private void NavigateSSOWebView(string? url)
        {
            // The Source is assigned on the main thread because the WebView is a UI element; with
            // no URL nothing navigates, so the wait is completed with false rather than left
            // hanging.
            if (!string.IsNullOrEmpty(url))
                _mainThreadService.BeginInvokeOnMainThread(() => { _sessionWebView.Source = new UrlWebViewSource() { Url = url }; });
            else
                SetTaskResult(false);
        }
    }
}
