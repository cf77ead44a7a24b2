using Newtonsoft.Json;

namespace Bradadex.Mobile.Data;

/// <summary>
/// Answer of the version API to whether the running version must be updated.
/// </summary>
public class AppVersionCheck
{
    [JsonProperty("criticalUpdateNecessary")]
    public bool CriticalUpdateNecessary { get; set; }
}
