/*
 * Groups two claim documents, each described by an optional found flag, display text, type fields
 * and a key.
 */
namespace Bradadex.Member.Mobile.Models
{
	public class ClaimDocInfo
	{
		public ClaimDocument Eob { get; set; }
		public ClaimDocument Adl { get; set; }
	}

	public class ClaimDocument
	{
		public bool? IsFound { get; set; }
		public string DisplayText { get; set; }
		public string Type { get; set; }
		public string DocKey { get; set; }
		public string DocType { get; set; }
	}
}
