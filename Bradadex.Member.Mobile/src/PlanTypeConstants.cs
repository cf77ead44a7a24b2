namespace Bradadex.Member.Mobile;

/// <summary>
/// The plan categories (ProductCatDesc) the app shows, and the order of plan codes
/// (ProductCat) in the plan tabs.
/// </summary>
public static class PlanTypeConstants
{
    public const string Medical = "Medical";
    public const string Dental = "Dental";
    public const string Vision = "Vision";
    public const string Pharmacy = "Pharmacy";

    public static readonly List<string> PlanTabPreference = ["M", "D", "V"];
}
