using System.Collections.Generic;
using Sentry;

namespace Bradadex.Member.Mobile.Services;

/// <summary>
/// Provides the capability to track events and user actions
/// </summary>
public interface IAnalyticsService
{
    /// <summary>
    /// Starts a performance transaction for tracking operation duration
    /// </summary>
    /// <param name="name">Transaction name</param>
    /// <param name="operation">Operation type (e.g., "http", "db", "custom")</param>
    /// <returns>Transaction tracer for timing the operation</returns>
    TransactionTracer StartTransaction(string name, string operation);

    /// <summary>
    /// Track events
    /// </summary>
    /// <param name="eventName">The event name</param>
    /// <param name="properties">Optional properties dictionary for event tracking</param>
    void TrackEvent(string eventName, Dictionary<string, string> properties = null);

    /// <summary>
    /// Handle the tasks sent to the analytics provider after the current user is authenticated
    /// </summary>
    void UserAuthenticated();

    /// <summary>
    /// Handle the tasks sent to the analytics provider after the current user is logged out
    /// </summary>
    void UserLoggedOut();
}
