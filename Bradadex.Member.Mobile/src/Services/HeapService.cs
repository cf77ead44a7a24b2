/*
 * Sends events, user identity and user properties to the Heap SDK, substituting an empty
 * dictionary whenever a caller passes null properties. Identity comes from the authentication
 * service's current user, so UserAuthenticated belongs after sign-in, and UserLoggedOut clears it.
 */
using System.Collections.Generic;
using HeapInc.Maui;
using Bradadex.Member.Mobile.Models;
using Bradadex.Member.Mobile.Services.Authentication;

namespace Bradadex.Member.Mobile.Services;

public class HeapService : IHeapService
{
    private readonly IBradenoAuthenticationService _authenticationService;

    public HeapService(IBradenoAuthenticationService authenticationService)
    {
        _authenticationService = authenticationService;
    }

    public void TrackEvent(string eventName, Dictionary<string, string> properties = null)
    {
        Heap.Track(eventName, properties ?? new Dictionary<string, string>());
    }

    public void UserAuthenticated()
    {
        // A user without a hashed member id is identified with an empty string rather than null.
        Heap.Identify(_authenticationService.CurrentlyLoggedInUser.HashedMemberId ?? "");
    }

    public void UserLoggedOut()
    {
        Heap.ResetIdentity();
    }

    public void AddUserProperties(Dictionary<string, string> properties)
    {
        Heap.AddUserProperties(properties ?? new Dictionary<string, string>());
    }

    /// <summary>
    /// Tracks an interaction event under the given id, with its source and the event names of each state.
    /// </summary>
    public static void LogChasePointEvent(string id, string source, Dictionary<ExpanderState, HeapEventInfo> eventState)
    {
        // A map with two states produces three properties: source, plus one key per state name
        // holding that state's event name, or null where its info is null. A null map sends only
        // source.
        var properties = new Dictionary<string, string> { { "source", source } };
        foreach (var (state, info) in eventState ?? new Dictionary<ExpanderState, HeapEventInfo>())
        {
            properties[state.ToString()] = info?.HeapEventName;
        }
        Heap.Track(id, properties);
    }
}
