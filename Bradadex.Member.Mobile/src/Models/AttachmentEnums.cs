/*
 * Nests three attachment enums in a static class, so callers write names such as
 * AttachmentEnums.AttachmentState.
 */
namespace Bradadex.Member.Mobile.Models
{
	public static class AttachmentEnums
	{
		public enum AttachmentState
		{
			Valid,
			Invalid,
			Malware,
			Unavailable
		}

		public enum AttachmentStatus
		{
			Ok,
			Malware,
			Invalid
		}

		public enum AttachmentType
		{
			TakePhoto,
			PickPhoto,
			TakeVideo,
			PickVideo
		}
	}
}
