namespace Bradadex.Member.Mobile.Enums;

/// <summary>
/// What came of a store review request.
/// </summary>
public enum BradenoReviewStatus
{
    Succeeded,
    Error
}
