/*
 * Claim type names as plain text; unlike MauiClaimTypeConstants, there is no all-types entry, and
 * Wellbeing is a single word.
 */
namespace Bradadex.Member.Mobile;

public static class ClaimTypeConstants
{
    public const string Medical = "Medical";
    public const string Dental = "Dental";
    public const string Pharmacy = "Pharmacy";
    public const string Facility = "Facility";
    public const string Wellbeing = "Wellbeing";
}
