/*
 * Groups the filter and sort choices for claims as enums, alongside one provider id string.
 */
namespace Bradadex.Member.Mobile;

public static class ClaimsConstants
{
    /// <summary>
    /// The numbers are set explicitly, so reordering the members keeps them stable; AllTypes is 0
    /// and therefore the default, and the names and their order match MauiClaimTypeConstants.
    /// </summary>
    public enum ClaimTypeFilter
    {
        AllTypes = 0,
        Medical = 1,
        Facility = 2,

        Wellbeing = 3,
        Pharmacy = 4,
        Dental = 5
    }

    public const string WellBeingClaimProviderId = "HDOLLAR";
    
    /// <summary>
    /// Values are implicit, running from 0 to 3, so inserting a member renumbers every member after
    /// it.
    /// </summary>
    public enum DateOfServiceFilter
    {
        Past90Days,
        CurrentPlanYear,
        PastPlanYear,
        CustomRange
    }

    public enum SortByFilter
    {
        ServiceDateMostRecent,
        ServiceDateOldest,
        Provider
    }
}
