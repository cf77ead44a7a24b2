/*
 * An item with a settable selected flag and a read-only group name.
 */
namespace Bradadex.Member.Mobile.Helpers.RadioItemGroup;

public interface IRadioItem
{
	bool IsSelected { get; set; }

	string GroupName { get; }
}
