/*
 * Wraps a Family payload with a nullable status, and either may be null.
 */
namespace Bradadex.Member.Mobile.Models
{
	public class FamilyResult
	{
		public Family Data { get; set; }
		public FamilyResultStatus? Status { get; set; }
	}
}
