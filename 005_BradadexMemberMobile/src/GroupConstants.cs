namespace Bradadex.Member.Mobile;

/// <summary>
/// Group numbers that select a line of business or a benefit. Only the groups the app's own code
/// names are listed (see Family.LOB and the DentaQuest list); the others are empty until the
/// real group numbers are supplied.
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

    public static readonly IReadOnlyList<string> DSNP = [];

    public static readonly IReadOnlyList<string> NationsDental = [];

    public static readonly IReadOnlyList<string> NationsBenefits = [];

    public static readonly IReadOnlyList<string> GlobalFoundries = [];
}
