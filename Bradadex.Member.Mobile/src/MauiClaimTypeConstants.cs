/*
 * Display labels for the claim type filter, in the same order as ClaimTypeFilter; Wellbeing uses a
 * longer hyphenated label.
 */
namespace Bradadex.Member.Mobile;

public static class MauiClaimTypeConstants
{
    public const string AllTypes = "All Types";
    public const string Medical = "Medical";
    public const string Facility = "Facility";
    public const string Wellbeing = "Well-Being Reimbursement";
    public const string Pharmacy = "Pharmacy";
    public const string Dental = "Dental";
}
