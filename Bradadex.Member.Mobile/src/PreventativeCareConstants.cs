namespace Bradadex.Member.Mobile;

public static class PreventativeCareConstants
{
    /// <summary>
    /// Placeholder names a preventive care provider carries when no real provider is on file;
    /// compared ignoring case.
    /// </summary>
    public static readonly IReadOnlyList<string> DefaultProviderNamesList = ["Unknown"];
}
