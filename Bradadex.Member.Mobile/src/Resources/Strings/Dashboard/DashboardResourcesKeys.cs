/*
 * Holds the string keys for dashboard tiles, tab labels, greetings and sign-out. Each public
 * constant's value equals its own name and is compiled into every use site.
 */
namespace Bradadex.Member.Mobile.Resources.Strings.Dashboard;

public static class DashboardResourcesKeys
{
    public const string Dashboard_AppropriateAccount = "Dashboard_AppropriateAccount";
    public const string Dashboard_DocumentCenter = "Dashboard_DocumentCenter";
    public const string Dashboard_EstimateRxCosts = "Dashboard_EstimateRxCosts";
    /// <summary>
    /// The short variant is a separate key with the suffix _Short, so the long and short wording
    /// are edited independently.
    /// </summary>
    public const string Dashboard_EstimateRxCosts_Short = "Dashboard_EstimateRxCosts_Short";
    public const string Dashboard_FindDentist = "Dashboard_FindDentist";
    public const string Dashboard_FindPharmacy = "Dashboard_FindPharmacy";
    public const string Dashboard_Get_Reimbursed = "Dashboard_Get_Reimbursed";
    /// <summary>
    /// There are two greeting keys: a plain one and a _Name variant.
    /// </summary>
    public const string Dashboard_Hi = "Dashboard_Hi";
    public const string Dashboard_Hi_Name = "Dashboard_Hi_Name";
    public const string Dashboard_IDCards = "Dashboard_IDCards";
    public const string Dashboard_OtherHelp = "Dashboard_OtherHelp";
    public const string Dashboard_ProfileAndSettings = "Dashboard_ProfileAndSettings";
    public const string Dashboard_Recent_Claims = "Dashboard_Recent_Claims";
    public const string Dashboard_SignOut_Lower = "Dashboard_SignOut_Lower";
    /// <summary>
    /// The tab-view keys duplicate the stems of Dashboard_DocumentCenter and
    /// Dashboard_ProfileAndSettings but are separate entries.
    /// </summary>
    public const string Dashboard_TabViewText_DocumentCenter = "Dashboard_TabViewText_DocumentCenter";
    public const string Dashboard_TabViewText_Profile_Settings = "Dashboard_TabViewText_Profile_Settings";
    public const string Dashboard_ViewDependents = "Dashboard_ViewDependents";
    public const string Dashboard_ViewPlanInfo = "Dashboard_ViewPlanInfo";
}
