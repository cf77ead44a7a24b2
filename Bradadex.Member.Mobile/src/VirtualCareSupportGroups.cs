namespace Bradadex.Member.Mobile;

/// <summary>
/// Groups whose members see pregnancy and doula support in virtual care.
/// </summary>
public static class PregnancyDoulaSupportGroups
{
    public static IReadOnlyList<string> MedicaidHARP => GroupConstants.MedicaidHARP;

    public static IReadOnlyList<string> EP => GroupConstants.EP;
}

/// <summary>
/// Groups whose members get menopause care support at no cost share.
/// </summary>
public static class MenopauseCareSupportGroups
{
    public static readonly IReadOnlyList<string> MedicaidHARPDSNP = [.. GroupConstants.MedicaidHARP, .. GroupConstants.DSNP];
}
