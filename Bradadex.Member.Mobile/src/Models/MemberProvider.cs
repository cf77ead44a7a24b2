namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// A family member and the primary care providers assigned to them.
/// </summary>
public class MemberProvider
{
    public string MemberName { get; set; }

    public List<PrimaryCareProviderModel> PrimaryCareProviders { get; set; } = [];
}
