using System.Collections.Generic;

namespace Bradadex.Member.Mobile.Models
{
	/// <summary>
	/// A claim with its details: the summary plus its service lines.
	/// </summary>
	public class Claim : ClaimSummary
	{
		public ICollection<ClaimLineItem> ClaimLines { get; set; }
	}
}
