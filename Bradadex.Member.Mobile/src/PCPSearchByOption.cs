/*
 * Three PCP search criteria; ZipCode is 0 and so the default.
 */
namespace Bradadex.Member.Mobile
{
	public enum PCPSearchByOption
	{
		ZipCode,
		City,
		County
	}
}
