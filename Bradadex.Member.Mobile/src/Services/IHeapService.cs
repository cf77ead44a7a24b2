using System.Collections.Generic;

namespace Bradadex.Member.Mobile.Services;

/// <summary>
/// Manages the heap identify and user properties
/// The userId and userProperties are used to identify users on the SDK
/// https://developers.heap.io/reference/identify
/// https://developers.heap.io/reference/addusermproperties
/// Events are recorded under an identity
/// </summary>
public interface IHeapService
{
    /// <summary>
    /// Adds user properties to Heap
    /// Securely tie custom characteristics—​including user traits and 1st party data—​to the user
    /// </summary>
    /// <param name="properties"></param>
    void AddUserProperties(Dictionary<string, string> properties);

    /// <summary>
    /// Track events
    /// </summary>
    /// <param name="eventName">The event name</param>
    /// <param name="properties">Optional properties dictionary</param>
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
