/*
 * Four lines of business; Unknown is last (3), not the default 0.
 */
namespace Bradadex.Member.Mobile.Models;

public enum LineOfBusiness
{
	MedicaidHarp,
	EssentialPlan,
	ChildHealthPlus,
	Unknown
}
