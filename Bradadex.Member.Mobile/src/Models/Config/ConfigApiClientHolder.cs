namespace Bradadex.Services.MemberPortalApiInterface.ConfigApi.Client.Models;

/// <summary>
/// Cache of the config API's states, kept for the run; empty until they are loaded.
/// </summary>
public static class ConfigApiClientHolder
{
    public static List<string> States { get; set; } = [];
}
