/*
 * Fans analytics calls out to both the Heap and Sentry services, so a caller records an event or a
 * sign-in change once and both receive it. Transaction tracing goes to Sentry alone.
 */
using System.Collections.Generic;

namespace Bradadex.Member.Mobile.Services;

public class AnalyticsService : IAnalyticsService
{
    private readonly IHeapService _heapService;
    private readonly ISentryService _sentryService;

    public AnalyticsService(IHeapService heapService, ISentryService sentryService)
    {
        _heapService = heapService;
        _sentryService = sentryService;
    }

    public TransactionTracer StartTransaction(string name, string operation) => _sentryService.StartTransaction(name, operation);

    public void TrackEvent(string eventName, Dictionary<string, string> properties = null)
    {
        // Heap is called before Sentry, so if the Heap call throws, the Sentry call never runs.
        _heapService.TrackEvent(eventName, properties);
        _sentryService.TrackEvent(eventName, properties, "");
    }

    public void UserAuthenticated()
    {
        _heapService.UserAuthenticated();
        _sentryService.UserAuthenticated();
    }

    public void UserLoggedOut()
    {
        _heapService.UserLoggedOut();
        _sentryService.UserLoggedOut();
    }
}
