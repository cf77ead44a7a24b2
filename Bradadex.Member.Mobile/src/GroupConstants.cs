namespace Bradadex.Member.Mobile;

/// <summary>
/// Group numbers that select a line of business or a benefit. Only the groups the app's own code
/// names are listed (see Family.LOB and the DentaQuest list); DSNP, Nations and GlobalFoundries hold
/// stand-in numbers (the DSNP and Nations group is test member rosa's) until the real ones are supplied.
/// </summary>
public static class GroupConstants
{
    public static readonly IReadOnlyList<string> MedicaidHARP = ["241160"];

    public static readonly IReadOnlyList<string> CHP = ["241162"];

    public static readonly IReadOnlyList<string> EP =
    [
        "620000", "620001", "620002", "620003", "620004", "620005", "620006", "620007", "620008",
        "620009", "620010", "620011"
    ];

    public static readonly IReadOnlyList<string> DSNP = ["700150"];

    public static readonly IReadOnlyList<string> NationsDental = ["700150"];

    public static readonly IReadOnlyList<string> NationsBenefits = ["700150"];

    public static readonly IReadOnlyList<string> GlobalFoundries = ["410330"];
}
