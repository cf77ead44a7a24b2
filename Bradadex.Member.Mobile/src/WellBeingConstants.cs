/*
 * Well-being link strings and a file upload limit.
 */
namespace Bradadex.Member.Mobile;

public static class WellBeingConstants
{
	public const string WellBeingDiscountsURL = "https://www.choosehealthy.com/?hp=PARTNER_CODE";
	public const string SilverSneakersURL = "https://www.healthplan.example/plans/medicare/supplemental-benefits/silversneakers";
    /// <summary>
    /// Both Vitality constants hold the same value.
    /// </summary>
    public const string VitalityRewardsUrl = "https://www.healthplan.example";
    public const string VitalityHealthPotentialUrl = "https://www.healthplan.example";
    /// <summary>
    /// Upload limit, set to 3.
    /// </summary>
    public const int MaxFileUploadCount = 3;
}
