/*
 * Default is set to A_Z, so both equal 0 and compare equal.
 */
namespace Bradadex.Member.Mobile.Models
{
    public enum MedicationSortOrder
    {
		A_Z,
		Z_A,
		NewestToOldest,
		OldestToNewest,
		Default = A_Z
	}
}
