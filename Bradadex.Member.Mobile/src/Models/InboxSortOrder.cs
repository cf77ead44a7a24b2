/*
 * Two inbox orders; NewestToOldest is 0 and so the default.
 */
namespace Bradadex.Member.Mobile.Models;

public enum InboxSortOrder
{
	NewestToOldest,
	OldestToNewest
}
