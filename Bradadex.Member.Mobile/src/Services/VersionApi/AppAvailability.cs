using Newtonsoft.Json;

namespace Bradadex.Mobile.Data;

/// <summary>
/// Answer of the version API to whether the app is available.
/// </summary>
public class AppAvailability
{
    [JsonProperty("isAvailable")]
    public bool IsAvailable { get; set; }

    /// <summary>
    /// What to show while the app is not available; empty when it is.
    /// </summary>
    [JsonProperty("message")]
    public string Message { get; set; }
}
