/*
 * Six tabs; Home is 0 and so the default value.
 */
namespace Bradadex.Member.Mobile;

public enum TabType
{
	Home,
	Medical,
	Pharmacy,
	Dental,
	Vision,
	WellBeing
}
