namespace Bradadex.Member.Mobile.Models;

/// <summary>
/// The state of a well-being claim being created: its claim id once the claim exists.
/// </summary>
public class ClaimStatusIdResult
{
    public ClaimStatusIdResultOutput Output { get; set; }
}

public class ClaimStatusIdResultOutput
{
    public bool IsSuccessful { get; set; }

    public string Errors { get; set; }

    public ClaimStatusIdResultData Data { get; set; }
}

public class ClaimStatusIdResultData
{
    public string CurrentYearClaimId { get; set; }

    public string PreviousYearClaimId { get; set; }
}
