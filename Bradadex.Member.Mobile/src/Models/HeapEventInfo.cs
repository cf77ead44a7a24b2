namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// The analytics event name and UX target logged for one user action.
/// </summary>
public class HeapEventInfo
{
    public string HeapEventName { get; set; }

    public string HeapUXTarget { get; set; }
}
